/*
 * Constant application key string for this program.
 */
namespace TellaLin.Dao.Licensing
{
	public static class ApplicationKeys
	{
		public const string TellaLin = "Tp";
	}
}
