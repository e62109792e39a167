using System.ComponentModel;
using System.Runtime.Serialization;

namespace TellaLin.Core.Services.AuthenticationService.Dto
{
    /// <summary>Base of the detail types of the faults that a service contract declares (FaultContract).</summary>
    [DataContract(Namespace = Namespace)]
    public class TpApplicationException : INotifyPropertyChanged
    {
        public const string Namespace = "http://www.contracts.example/common/contract/v1.0/";

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>The caller could not be authenticated.</summary>
    [DataContract(Namespace = Namespace)]
    public class TpAuthenicationException : TpApplicationException
    {
    }

    /// <summary>The authenticated caller lacks the right the call needs.</summary>
    [DataContract(Namespace = Namespace)]
    public class TpAuthorizationException : TpApplicationException
    {
    }
}
