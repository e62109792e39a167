/*
 * Holds connection settings as plain properties; a new instance starts with a fresh Guid Id and
 * IsNew true, like the persisted entities.
 */
using System;

namespace PrilaVia.Data.Util
{
    /// <summary>The fields of a database connection; derived connections build their connection string from them.</summary>
    [Serializable]
    public class DatabaseConnection
    {
        private Guid id = Guid.NewGuid();
        private bool isNew = true;
        private string databaseFile = "";

        public Guid Id
        {
            get { return id; }
            set { id = value; }
        }

        public bool IsNew
        {
            get { return isNew; }
            set { isNew = value; }
        }

        public DatabaseType DatabaseType { get; set; }
        public string ConnectionString { get; set; }
        public double DatabaseVersion { get; set; }
        public double PhysicalDatabaseVersion { get; set; }
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool TrustedConnection { get; set; }
        public string DsnName { get; set; }
        public string DbAlias { get; set; }

        public string DatabaseFile
        {
            get { return databaseFile; }
            // Null is stored as an empty string, so DatabaseFile never returns null.
            set { databaseFile = value ?? ""; }
        }

        public DatabaseConnection Copy()
        {
            // The fields are strings, a Guid, numbers and an enum, so a copy shares nothing that
            // can be changed through it; it keeps the same Id.
            return (DatabaseConnection)MemberwiseClone();
        }
    }
}
