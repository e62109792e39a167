/*
 * Holds one offered update: the application name, the version text, the download and info
 * addresses, and that version split into four numbers that CompareTo checks against a
 * System.Version.
 */
using System;

namespace TellaLin.UIDataModel.WebUpdate
{
    [Serializable]
    public class WebUpdateInfo
    {
        private readonly string application;
        private readonly string version;
        private readonly string downloadUrl;
        private readonly string infoUrl;
        private readonly int build;
        private readonly int major;
        private readonly int minor;
        private readonly int revision;

        public WebUpdateInfo(string applicationParam, string versionParam, string downloadUrlParam, string infoUrlParam)
        {
            application = applicationParam;
            version = versionParam;
            downloadUrl = downloadUrlParam;
            infoUrl = infoUrlParam;
            // Parses up to four dot-separated parts in order, leaving missing ones at 0: '2.5.17'
            // gives major 2, minor 5, build 17, revision 0. Parts beyond the fourth are ignored, a
            // non-numeric part makes int.Parse throw FormatException, and a null version throws
            // NullReferenceException.
            string[] versionInfo = version.Split('.');
            if (versionInfo.Length >= 1) major = int.Parse(versionInfo[0]);
            if (versionInfo.Length >= 2) minor = int.Parse(versionInfo[1]);
            if (versionInfo.Length >= 3) build = int.Parse(versionInfo[2]);
            if (versionInfo.Length >= 4) revision = int.Parse(versionInfo[3]);
        }

        public string Application
        {
            get { return application; }
        }

        public string Version
        {
            get { return version; }
        }

        public string DownloadUrl
        {
            get { return downloadUrl; }
        }

        public string InfoUrl
        {
            get { return infoUrl; }
        }

        public int Build
        {
            get { return build; }
        }

        public int Major
        {
            get { return major; }
        }

        public int Minor
        {
            get { return minor; }
        }

        public int Revision
        {
            get { return revision; }
        }

        public int CompareTo(Version versionToCompare)
        {
            int result;

            result = major.CompareTo(versionToCompare.Major);
            if (result != 0) return result;

            result = minor.CompareTo(versionToCompare.Minor);
            if (result != 0) return result;

            result = build.CompareTo(versionToCompare.Build);
            if (result != 0) return result;

            result = revision.CompareTo(versionToCompare.Revision);
            return result;

        }
    }
}
