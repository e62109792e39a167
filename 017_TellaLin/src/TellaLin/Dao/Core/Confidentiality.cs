namespace TellaLin.Dao.Core
{
	public enum Confidentiality
	{
		Undefined,
		Private,
		Public
	}
}
