/*
 * Base for stored objects: a Guid identity plus an IsNew flag.
 */
using System;

namespace TellaLin.Dao.Core
{
	public interface IEntity
	{
		Guid Id { get; set; }
		bool IsNew { get; set; }
	}
}
