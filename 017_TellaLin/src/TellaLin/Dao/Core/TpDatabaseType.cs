namespace TellaLin.Dao.Core
{
	public enum TpDatabaseType
	{
		Undefined,
		Access,
		SqlServer,
		SqlServer2000,
		WebService
	}
}
