/*
 * Visibility levels with alias names; Group is 3, right after Public.
 */
namespace TellaLin.Dao.Core
{
	public enum Confidentiality
	{
		Undefined,
		Private,
		Public,
		NotSet = Undefined,
		Personal = Private,
		Group = 3
	}
}
