/*
 * Holds a web login identity, its password and hashed password, and a database connection string.
 * Each property only stores its field.
 */
namespace TellaLin.Dao.Settings
{
    public class TpWebToDbMappingStub : ITpWebToDbMapping
    {

		private string webId;
		public string WebId
		{
			get { return webId; }
			set { webId = value;}
		}

		private string webPwd;
		public string WebPwd
		{
			get { return webPwd; }
			set { webPwd = value;}
		}

		private string hashedWebPwd;
		public string HashedWebPwd
		{
			get { return hashedWebPwd; }
			set { hashedWebPwd = value;}
		}

		private string connectionString;
		public string ConnectionString
		{
			get { return connectionString; }
			set { connectionString = value;}
		}
	}
}
