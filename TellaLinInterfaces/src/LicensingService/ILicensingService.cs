/*
 * Declares the licensing operations of a service that also carries the shared connection-failure
 * callback. Most take an open TellaLin connection and cover a user's licensing state, adding and
 * removing application licenses, registering and unregistering users, and searching user licenses.
 */
using System;
using System.Collections.Generic;
using TellaLin.Dao;
using TellaLin.Dao.Licensing;
using TellaLin.Dao.Users;
using TellaLin.Interfaces.Core;

namespace TellaLin.Interfaces.LicensingService
{
	/// <summary>
	/// Interface that describes transactions related to Licensing
	/// </summary>
	public interface ILicensingService : ITellaLinService
	{
		/// <summary>
		/// Besides the state, returns a day count through the out parameter, so callers must pass a
		/// variable for it.
		/// </summary>
		LicensingState GetLicensingState(ITellaLinConnection connection, Guid userId, out int daysLeft);
		IApplicationLicense AddApplicationLicense(ITellaLinConnection connection, string licensedFor, string licenseCode);
		void RemoveApplicationLicense(ITellaLinConnection connection, Guid applicationLicenseId);
		void RegisterUsers(ITellaLinConnection connection, List<Guid> userIds);
		void UnregisterUsers(ITellaLinConnection connection, List<Guid> userIds);
		List<IApplicationLicense> GetApplicationLicenses(ITellaLinConnection connection);
		IApplicationLicense GetApplicationLicense(ITellaLinConnection connection, Guid applicationLicenseId);
		List<IUserLicense> SearchUserLicenses(ITellaLinConnection connection, IUserSearch search);
		bool IsLicenseValid(ITellaLinConnection connection, DateTime validUntil, string validForVersion, out int daysLeft);
	}
}
