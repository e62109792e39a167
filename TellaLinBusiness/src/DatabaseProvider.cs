/*
 * Manages a database file across its life. CreateDatabase builds the schema of every type in
 * Mappings and writes the version row. IsDatabaseAvailable compares the stored version with
 * DATABASE_VERSION, and IsDatabaseValid adds an integrity check over the same Mappings. Each read
 * opens its own mapper through CreateMapper, which throws DatabaseNotAvailableException when the
 * file is absent, so CreateDatabase builds its mapper directly. A passed check or a creation
 * records the version in the connection's PhysicalDatabaseVersion.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using PrilaVia.Data;
using PrilaVia.Data.Database;
using PrilaVia.Data.Repository;
using PrilaVia.Model.PublicHolidays;
using PrilaVia.Model.PublicHolidays.Xml;
using TellaLin.Dao;
using TellaLin.Dao.Core;
using TellaLin.Dao.Licensing;
using TellaLin.Dao.Projects;
using TellaLin.Dao.Settings;
using TellaLin.Dao.TimeEntries;
using TellaLin.Dao.Users;
using TellaLin.Interfaces.DatabaseProvider;

namespace TellaLin.Business
{
    /// <summary>
    /// Creates, opens and checks TellaLin databases. The version of a database is the AppVersion row
    /// with the key DATABASE_KEY.
    /// </summary>
    public class DatabaseProvider : BusinessServiceBase, IDatabaseProvider
    {
        /// <summary>
        /// Compared as a double with the parsed AppVersion text; CreateDatabase writes it with the
        /// invariant culture, so the stored text is "1.97".
        /// </summary>
        public const double DATABASE_VERSION = 1.97;
        /// <summary>
        /// The key separates the database's version row from the rows LicensingService keeps in the
        /// same AppVersion table under application keys.
        /// </summary>
        public const string DATABASE_KEY = "Database";

        /// <summary>The classes that have a table of their own.</summary>
        public static readonly List<Type> Mappings = new List<Type>
            {
                typeof(AppVersionStub),
                typeof(UserStub),
                typeof(ProjectStub),
                typeof(TimeEntryStub),
                typeof(ActiveTimeEntryStub),
                typeof(TimeEntryFilterStub),
                typeof(SummaryStub),
                typeof(Country),
                typeof(TpProfileSettingsStub),
                typeof(TpProjectSettingsStub),
                typeof(ApplicationLicenseStub),
                typeof(UserLicenseStub),
                typeof(WorkModelStub),
                typeof(HiddenTipStub)
            };

        public ITellaLinConnection CreateConnection()
        {
            return new TellaLinConnection { DatabaseVersion = DATABASE_VERSION };
        }

        public void IsDatabaseAvailable(ITellaLinConnection connection)
        {
            // A stored "1.96" throws OldDatabaseVersionException and "1.98" throws
            // TellaLinOutdatedException; only an exact 1.97 reaches the assignment below.
            double version = GetDatabaseVersion(connection);
            if (version < DATABASE_VERSION)
                throw new OldDatabaseVersionException(DATABASE_VERSION, version);
            if (version > DATABASE_VERSION)
                throw new TellaLinOutdatedException(DATABASE_VERSION, version);
            connection.PhysicalDatabaseVersion = version;
        }

        public void IsDatabaseValid(ITellaLinConnection connection)
        {
            // Version problems surface first as their own exceptions, so the integrity check only
            // ever runs on a database of this exact version.
            IsDatabaseAvailable(connection);
            if (CheckDatabaseIntegrity(connection).Any(info => !info.IsValid))
                throw new DatabaseIsInconsistentException();
        }

        public double GetDatabaseVersion(ITellaLinConnection connection)
        {
            IAppVersion version = GetAppVersion(connection);
            if (version == null)
                throw new DatabaseNotInitializedException();
            // The invariant culture keeps "1.97" parsing under cultures whose decimal separator is
            // a comma; a missing row has already become DatabaseNotInitializedException.
            return double.Parse(version.Version, CultureInfo.InvariantCulture);
        }

        public void CreateDatabase(ITellaLinConnection connection)
        {
            // Backslashes become the platform separator so a Windows-style path also resolves
            // elsewhere; an existing file is never overwritten.
            string file = connection.DatabaseFile.Replace('\\', Path.DirectorySeparatorChar);
            if (File.Exists(file))
                throw new DatabaseAlreadyInUseException();
            string folder = Path.GetDirectoryName(Path.GetFullPath(file));
            Directory.CreateDirectory(folder);
            // Built directly rather than through CreateMapper, which would throw because the file
            // does not exist yet.
            using (ObjectMapper mapper = new ObjectMapper(new DatabasePersister(file)))
            {
                // Mappings drives both this schema and CheckDatabaseIntegrity, so a stored type
                // missing from it gets no table and is not checked.
                mapper.Schema.CreateSchema(Mappings);
                mapper.Save(new AppVersionStub
                                {
                                    AppKey = DATABASE_KEY,
                                    Version = DATABASE_VERSION.ToString(CultureInfo.InvariantCulture),
                                    InstallDate = DateTime.Now
                                });
            }
            connection.PhysicalDatabaseVersion = DATABASE_VERSION;
        }

        /// <summary>Adds the default holidays and the project of common tasks to a new database.</summary>
        public void PreFillDatabase(ITellaLinConnection connection, List<ICountry> holidayDefinitions)
        {
            Factory.HolidayService.SetHolidayDefinitionsToDb(connection, holidayDefinitions);
            Factory.ProjectService.GetDefaultProjectId(connection);
        }

        public void BeginLogicalTransaction(ITellaLinConnection connection)
        {
        }

        public void CommitLogicalTransaction(ITellaLinConnection connection)
        {
        }

        public List<IntegrityInfo> CheckDatabaseIntegrity(ITellaLinConnection connection)
        {
            using (ObjectMapper mapper = CreateMapper(connection))
                return mapper.Integrity.CheckIntegrity(Mappings, mapper);
        }

        public IAppVersion GetAppVersion(ITellaLinConnection connection)
        {
            using (ObjectMapper mapper = CreateMapper(connection))
                return mapper.Select(typeof(AppVersionStub), new { AppKey = DATABASE_KEY }).Cast<IAppVersion>().FirstOrDefault();
        }
    }
}
