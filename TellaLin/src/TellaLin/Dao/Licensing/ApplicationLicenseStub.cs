/*
 * Holds one application licence record as a serializable data object: the key it belongs to, who
 * it is licensed for, its code, expiry date and version, and how many keys it grants and has
 * handed out. Every member except FreeKeys is a plain stored field, so the object applies no rules
 * of its own.
 */
using System;
using TellaLin.Dao.Core;

namespace TellaLin.Dao.Licensing
{
    [Serializable]
    public class ApplicationLicenseStub : EntityStub, IApplicationLicense
    {
        public ApplicationLicenseStub()
        {
        }

        private string appKey;
        public string AppKey
        {
            get { return appKey; }
            set { appKey = value; }
        }

        private string licensedFor;
        public string LicensedFor
        {
            get { return licensedFor; }
            set { licensedFor = value; }
        }

        private string licenseCode;
        public string LicenseCode
        {
            get { return licenseCode; }
            set { licenseCode = value; }
        }

        private int countKeys;
        public int CountKeys
        {
            get { return countKeys; }
            set { countKeys = value; }
        }

        private int usedKeys;
        public int UsedKeys
        {
            get { return usedKeys; }
            set { usedKeys = value; }
        }

        /// <summary>
        /// Computed on every read and never stored, so it stays consistent with the two counters.
        /// For example, CountKeys 10 and UsedKeys 3 give 7. It goes negative if UsedKeys exceeds
        /// CountKeys.
        /// </summary>
        public int FreeKeys
        {
            get { return CountKeys - UsedKeys; }
        }

        /// <summary>
        /// Defaults to DateTime.MinValue until a value is assigned.
        /// </summary>
        private DateTime validUntil;
        public DateTime ValidUntil
        {
            get { return validUntil; }
            set { validUntil = value; }
        }

        private string validForVersion;
        public string ValidForVersion
        {
            get { return validForVersion; }
            set { validForVersion = value; }
        }
    }
}
