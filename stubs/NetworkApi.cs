// Stand-in for PrilaVia.Utils.NetworkApi, the maker's wrapper of the Windows network API (NetUserEnum):
// on this machine it lists the local accounts of /etc/passwd.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PrilaVia.Utils
{
    public static class NetworkApi
    {
        public struct USER_INFO_0
        {
            public string Username;
        }

        public static List<USER_INFO_0> EnumerateWindowsLogons(string domain)
        {
            return File.ReadAllLines("/etc/passwd").Select(line => new USER_INFO_0 { Username = line.Split(':')[0] }).ToList();
        }
    }
}
