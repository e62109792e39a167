/*
 * Links a user to an application license under an application key.
 */
using System;

using TellaLin.Dao.Core;

namespace TellaLin.Dao.Licensing
{
	public interface IUserLicense : IEntity
	{
		Guid UserId { get; set; }
		string AppKey { get; set; }

		Guid ApplicationLicenseId { get; set; }
	}
}
