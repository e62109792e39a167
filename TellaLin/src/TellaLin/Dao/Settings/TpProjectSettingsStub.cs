/*
 * Serializable settings entity holding one flag, InstantProjectCreation, stored and returned as
 * is.
 */
using System;
using TellaLin.Dao.Core;

namespace TellaLin.Dao.Settings
{
    [Serializable]
    public class TpProjectSettingsStub : EntityStub, ITpProjectSettings
    {
        public TpProjectSettingsStub() { }

        private bool instantProjectCreation;

        public bool InstantProjectCreation
        {
            get { return instantProjectCreation; }
            set { instantProjectCreation = value; }
        }
    }
}
