/*
 * Entity recording a version and install date per application key.
 */
using System;

namespace TellaLin.Dao.Core
{
	public interface IAppVersion : IEntity
	{
		string AppKey { get; set; }
		string Version { get; set; }
		DateTime InstallDate { get; set; }
		bool IsInconsistent { get; set; }
	}
}
