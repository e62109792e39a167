/*
 * Licensing outcomes as seven base values from 0 to 6, with alias groups that map other naming
 * schemes onto them. Members with equal values compare equal whatever name is used, and turning
 * such a value into a string may give any of its aliases.
 */
namespace TellaLin.Dao.Licensing
{
	public enum LicensingState
	{
		NoLicense,
		TestLicenseFound,
		TestLicenseExpired,
		LicenseFound,
		LicenseExpired,
		Undefined,
		UnlicensedUser,
		FreshlyInstalled = NoLicense,
		RegisteredFor31Days = TestLicenseFound,
		RegisteredForTrial = TestLicenseExpired,
		RegisteredPermanently = LicenseFound,
		RegisteredNoMore = LicenseExpired,
		LicensingStart = FreshlyInstalled,
		Licensed = RegisteredPermanently,
		Unlicensed = UnlicensedUser,
		// Names used by TellaLinSyncService's sync service
		LICENSE_EMPTY = FreshlyInstalled,
		LICENSE_MAXIMUM_REACHED = RegisteredFor31Days,
		USER_LICENSE_PERIOD_OVER = RegisteredForTrial,
		LICENSE_ALLREADY_REGISTERED = RegisteredPermanently,
		APPLICATION_LICENSE_PERIOD_OVER = RegisteredNoMore,
		LICENSE_ALLREADY_REGISTERED_NOT_MAXIMUM = UnlicensedUser,
		// Names used by the WPF programs' licence faults (TpLicenseFault)
		OK = LicenseFound,
		/// <summary>
		/// Explicit 8, with LicenseNotValid at 7, so neither matches a base value.
		/// </summary>
		LicenseMatch = 8,
		TrialDayLimitExceeded = TestLicenseExpired,
		NoUserAvailable = UnlicensedUser,
		LicenseNotValid = 7
	}
}
