/*
 * Describes one database or web-service connection: its backend kind, a raw connection string, and
 * the parts one may be built from (server, database, file, DSN, alias, URL). It also holds the
 * credentials and both the logical and the physical schema version. Implementations compute
 * IsEmpty, DisplayName, QualifiedUrl and MajorServerVersion, and Copy returns another connection.
 */
using System;

using TellaLin.Dao.Core;

namespace TellaLin.Dao
{
	public interface ITellaLinConnection : IEntity
	{
		TpDatabaseType TpDatabaseType { get; set; }
		string ConnectionString { get; set; }
		Guid CurrentUserId { get; set; }
		string UserName { get; set; }
		double DatabaseVersion { get; set; }
		double PhysicalDatabaseVersion { get; set; }
		string ServerVersion { get; set; }
		int MajorServerVersion { get; }
		string Password { get; set; }
		bool IsEmpty { get; }
		string DisplayName { get; }
		string ServerName { get; set; }
		string DatabaseName { get; set; }
		bool TrustedConnection { get; set; }
		string DatabaseFile { get; set; }
		string DsnName { get; set; }
		string DbAlias { get; set; }
		string Url { get; set; }
		string QualifiedUrl { get; }
		string UserPassword { get; set; }
	    bool ExtendWebServiceUrl { get; set; }
	    
	    ITellaLinConnection Copy();
	}
}
