/*
 * Database schema version constant for this code, held as a double.
 */
namespace TellaLin.Dao
{
	public static class TpConst
	{
		public const double DATABASE_VERSION = 1.97;
	}
}
