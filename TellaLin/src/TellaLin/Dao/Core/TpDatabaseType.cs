/*
 * Backend kinds with alias names; SqlServerLocalDB follows WebAccess (4), so its value is 5.
 */
namespace TellaLin.Dao.Core
{
	public enum TpDatabaseType
	{
		Undefined,
		Access,
		SqlServer,
		SqlServer2000,
		WebService,
		Sql = SqlServer,
		None = Undefined,
		Local = Access,
		MicrosoftSqlServer = SqlServer,
		WebAccess = WebService,
		SqlServerLocalDB
	}
}
