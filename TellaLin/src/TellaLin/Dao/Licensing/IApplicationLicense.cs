/*
 * License for one application key: who holds it, its code, an end date and version, and key
 * counts; FreeKeys is read-only.
 */
using System;

using TellaLin.Dao.Core;

namespace TellaLin.Dao.Licensing
{
	public interface IApplicationLicense : IEntity
	{
		string AppKey { get; set; }
		string LicensedFor { get; set; }
		string LicenseCode { get; set; }
		int CountKeys { get; set; }
		int UsedKeys { get; set; }
		int FreeKeys{get;}
		DateTime ValidUntil { get; set; }
		string ValidForVersion { get; set; }
	}
}
