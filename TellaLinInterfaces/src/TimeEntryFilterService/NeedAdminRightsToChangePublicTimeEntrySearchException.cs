using System;
using System.Runtime.Serialization;

namespace TellaLin.Interfaces.TimeEntryFilterService
{
    /// <summary>
    /// Exception that is thrown, if a user tries to change a public filter
    /// </summary>
    [Serializable]
    public class NeedAdminRightsToChangePublicTimeEntrySearchException : TellaLin.Interfaces.Core.LocalizedException
    {
        private const string MESSAGE = "You need administration rights in order to change public report filters.";

        /// <summary>
        /// Creates an NeedAdminRightsToChangePublicTimeEntrySearchException
        /// </summary>
        public NeedAdminRightsToChangePublicTimeEntrySearchException() :
            base(typeof(NeedAdminRightsToChangePublicTimeEntrySearchException), MESSAGE)
        { }

        /// <summary>
        /// Creates a NeedAdminRightsToChangePublicTimeEntrySearchException from the bytes of a binary serialization file
        /// </summary>
        /// <param name="info">Information that is stored within a serializationproccess</param>
        /// <param name="context"></param>
        public NeedAdminRightsToChangePublicTimeEntrySearchException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }
}
