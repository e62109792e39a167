namespace TellaLin.Dao.Licensing
{
	public enum LicensingState
	{
		NoLicense,
		TestLicenseFound,
		TestLicenseExpired,
		LicenseFound,
		LicenseExpired,
		Undefined
	}
}
