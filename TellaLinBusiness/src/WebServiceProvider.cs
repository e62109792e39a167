using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using AraCrypt;
using TellaLin.Dao;
using TellaLin.Dao.Settings;
using TellaLin.Interfaces.WebServiceProvider;

namespace TellaLin.Business
{
    /// <summary>
    /// The web ids under which a server offers its databases. The mappings are kept beside the
    /// settings (%APPDATA%/TellaLin/WebToDbMappings.xml); a web password is kept as its MD5 hash only.
    /// </summary>
    public class WebServiceProvider : BusinessServiceBase, IWebServiceProvider
    {
        private static readonly string MappingFile = Path.Combine(
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TellaLin"), "WebToDbMappings.xml");

        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(List<TpWebToDbMappingStub>));

        public List<ITpWebToDbMapping> LoadWebServerMappings()
        {
            if (!File.Exists(MappingFile))
                return new List<ITpWebToDbMapping>();
            using (StreamReader reader = new StreamReader(MappingFile))
                return ((List<TpWebToDbMappingStub>)Serializer.Deserialize(reader)).Cast<ITpWebToDbMapping>().ToList();
        }

        public void SaveWebServerMappings(List<ITpWebToDbMapping> mappings)
        {
            List<TpWebToDbMappingStub> stubs = mappings.Select(mapping => new TpWebToDbMappingStub
                {
                    WebId = mapping.WebId,
                    HashedWebPwd = string.IsNullOrEmpty(mapping.WebPwd) ? mapping.HashedWebPwd : Md5Crypt.ComputeHash(mapping.WebPwd),
                    ConnectionString = mapping.ConnectionString
                }).ToList();
            Directory.CreateDirectory(Path.GetDirectoryName(MappingFile));
            using (StreamWriter writer = new StreamWriter(MappingFile))
                Serializer.Serialize(writer, stubs);
        }

        /// <summary>
        /// The connection mapped to the web id, or null when the password does not match;
        /// an unknown web id raises UnableToSolveDbConnectionException.
        /// </summary>
        public ITellaLinConnection AuthorizeWebRequest(string webId, string hashedWebPwd)
        {
            ITpWebToDbMapping mapping = LoadWebServerMappings().FirstOrDefault(item => item.WebId == webId);
            if (mapping == null)
                throw new UnableToSolveDbConnectionException(webId);
            if ((mapping.HashedWebPwd ?? string.Empty) != (hashedWebPwd ?? string.Empty))
                return null;
            return new TellaLinConnection(mapping.ConnectionString);
        }
    }
}
