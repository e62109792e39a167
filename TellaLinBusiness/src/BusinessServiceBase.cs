using System;
using System.IO;
using PrilaVia.Data;
using PrilaVia.Data.Database;
using TellaLin.Dao;
using TellaLin.Dao.Core;
using TellaLin.Interfaces;
using TellaLin.Interfaces.Core;
using TellaLin.Interfaces.DatabaseProvider;
using TellaLin.Utils;

namespace TellaLin.Business
{
    /// <summary>
    /// The base of the business services: opens the mapper of a connection.
    /// </summary>
    public class BusinessServiceBase : ITellaLinService
    {
        public ConnectionFailed OnConnectionFailed
        {
            get { return Factory.OnConnectionFailed; }
            set { Factory.OnConnectionFailed = value; }
        }

        protected ITechLogService LogService
        {
            get { return Factory.TechLogService; }
        }

        /// <summary>
        /// Opens the database of a connection. An Access connection is kept in an SQLite file;
        /// other kinds of database have no server on this build.
        /// </summary>
        protected static ObjectMapper CreateMapper(ITellaLinConnection connection)
        {
            if (connection == null || connection.TpDatabaseType != TpDatabaseType.Access || connection.IsEmpty)
                throw new DatabaseNotAvailableException();
            if (!File.Exists(connection.DatabaseFile.Replace('\\', Path.DirectorySeparatorChar)))
                throw new DatabaseNotAvailableException();
            return new ObjectMapper(new DatabasePersister(connection.DatabaseFile));
        }

        /// <summary>The user the application runs for, who is written into the audit fields.</summary>
        protected static Guid CurrentUserId
        {
            get { return ApplicationHelper.Principal ?? Guid.Empty; }
        }

        /// <summary>Fills the audit fields of an entity about to be saved.</summary>
        protected static void Audit(IAuditEntity entity)
        {
            DateTime now = DateTime.Now;
            if (entity.IsNew || entity.Created == DateTime.MinValue)
            {
                entity.Created = now;
                entity.CreatedBy = CurrentUserId;
            }
            entity.LastUpdate = now;
            entity.LastUpdateBy = CurrentUserId;
        }
    }
}
