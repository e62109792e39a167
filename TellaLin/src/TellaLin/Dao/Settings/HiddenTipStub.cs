using System;
using TellaLin.Dao.Core;

namespace TellaLin.Dao.Settings
{
    /// <summary>
    /// A tip a user chose not to see again (see IConfigurationProvider.HideTip)
    /// </summary>
    [Serializable]
    public class HiddenTipStub : EntityStub
    {
        public Guid UserId { get; set; }
        public string TipName { get; set; }
    }
}
