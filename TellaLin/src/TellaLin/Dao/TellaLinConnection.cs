/*
 * Describes a database connection of one of three kinds: an Access file, an SQL Server database
 * reached over ODBC, or a web service. It converts these settings to and from one
 * semicolon-separated connection string. Setting TpDatabaseType also sets the base class's
 * DatabaseType. Setting ConnectionString parses the string, fills the matching fields and then
 * sets the type. Reading it rebuilds the string from the fields of the current type.
 */
using PrilaVia.Data.Util;
using TellaLin.Dao.Core;


namespace TellaLin.Dao
{
    [System.Serializable]
    public class TellaLinConnection : DatabaseConnection, ITellaLinConnection
    {
        /// <summary>
        /// The string goes through the ConnectionString setter declared below, so the fields and
        /// the type are set before DatabaseVersion.
        /// </summary>
        public TellaLinConnection(string connectionString)
        {
            ConnectionString = connectionString;
            DatabaseVersion = 1.97;
        }

        public TellaLinConnection()
        {
        }
        
        /// <summary>
        /// Default web address. It stays in use unless a web connection string with a URL key
        /// replaces it.
        /// </summary>
        private string url = @"http://localhost/tpHost";
        public string Url
        {
            get { return url; }
            set { url = value; }
        }

        /// <summary>
        /// True when the field that names the store for the current type is empty: the file for
        /// Access, the server for SQL Server, the alias for web. Any other type counts as empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                switch (TpDatabaseType)
                {
                    case TpDatabaseType.Access:
                        return string.IsNullOrEmpty(DatabaseFile) ? true : false;
                    case TpDatabaseType.SqlServer:
                    case TpDatabaseType.SqlServer2000:
                        return string.IsNullOrEmpty(ServerName) ? true : false;
                    case TpDatabaseType.WebService:
                        return string.IsNullOrEmpty(DbAlias) ? true : false;
                    default:
                        return true;
                }
            }
        }

        private System.Guid currentUserId;
        public System.Guid CurrentUserId
        {
            get { return currentUserId; }
            set { currentUserId = value; }
        }

        private TpDatabaseType databaseType;
        /// <summary>
        /// Keeps the base DatabaseType in step. WebService has no base counterpart and maps to
        /// Undefined. An unlisted value throws, after the field has already been stored.
        /// </summary>
        public TpDatabaseType TpDatabaseType
        {
            get { return databaseType; }
            set
            {
                databaseType = value;
                switch (databaseType)
                {
                    case TpDatabaseType.Undefined:
                        DatabaseType = DatabaseType.Undefined;
                        break;
                    case TpDatabaseType.Access:
                        DatabaseType = DatabaseType.Access;
                        break;
                    case TpDatabaseType.SqlServer:
                        DatabaseType = DatabaseType.SqlServer;
                        break;
                    case TpDatabaseType.SqlServer2000:
                        DatabaseType = DatabaseType.SqlServer2000;
                        break;
                    case TpDatabaseType.WebService:
                        DatabaseType = DatabaseType.Undefined;
                        break;
                    default:
                        throw new System.ArgumentOutOfRangeException("value");
                }
            }
        }

        private string serverVersion;
        public string ServerVersion
        {
            get { return serverVersion; }
            set { serverVersion = value; }
        }

        /// <summary>
        /// Leading number of ServerVersion. For example, "9.0.2" gives 9, and a missing version
        /// gives -1. A first part that is not a number makes int.Parse throw.
        /// </summary>
        public int MajorServerVersion
        {
            get
            {
                if (string.IsNullOrEmpty(serverVersion))
                {
                    return -1;
                }
                string[] verParts = serverVersion.Split(new char[] { '.' });
                if (verParts.Length <= 0)
                {
                    return -1;
                }
                return int.Parse(verParts[0]);
            }
        }

        public string DisplayName
        {
            get
            {
                switch (TpDatabaseType)
                {
                    case TpDatabaseType.SqlServer:
                    case TpDatabaseType.SqlServer2000:
                        return ServerName + " / " + DatabaseName;
                    case TpDatabaseType.Access:
                        return DatabaseFile;
                    case TpDatabaseType.WebService:
                        return this.QualifiedUrl + " (WebId: " + this.DbAlias + ")";
                    default:
                        return "-";
                }
            }
        }

        public string QualifiedUrl
        {
            get
            {
                return ExtendWebServiceUrl
                           ? Url + (Url.EndsWith(@"/") ? "" : "/") + "tp" + typeof (TellaLinConnection).Assembly.GetName().Version.ToString()
                           : Url;
            }
        }

        /// <summary>
        /// Kept apart from the base Password that goes into connection strings. Neither
        /// ConnectionString nor Copy carries it.
        /// </summary>
        private string userPassword;
        public string UserPassword
        {
            get { return userPassword; }
            set { userPassword = value; }
        }

        /// <summary>
        /// Hides the base Copy. The new object gets only what the rebuilt string carries, plus the
        /// type, so CurrentUserId, ServerVersion and UserPassword keep their defaults. The type is
        /// set again after parsing, because parsing alone turns SqlServer2000 into SqlServer on a
        /// fresh object.
        /// </summary>
        public new ITellaLinConnection Copy()
        {
            return new TellaLinConnection(ConnectionString) { TpDatabaseType = TpDatabaseType };
        }

        /// <summary>
        /// Hides the base property. Code holding this object as the base type reaches the base
        /// ConnectionString instead.
        /// </summary>
        public new string ConnectionString
        {
            get
            {
                string connectionStringLocal = "";
                TpDatabaseType type = TpDatabaseType;

                switch (type)
                {
                    case TpDatabaseType.Access:
                        connectionStringLocal = DatabaseFile;
                        if (string.IsNullOrEmpty(Password) == false)
                        {
                            connectionStringLocal = connectionStringLocal + ";PWD=" + Password;
                        }
                        break;
                    case TpDatabaseType.SqlServer:
                    case TpDatabaseType.SqlServer2000:
                        // Empty fields still appear as empty values. For example, with no user
                        // name the string contains "UID=;PWD=".
                        connectionStringLocal =
                            "ODBC;DSN=" + DsnName + ";APP=TellaLin;WSID=" + ServerName + ";DATABASE=" +
                            DatabaseName + ";UID=" + UserName + ";PWD=" + Password + ";TRUSTED_CONNECTION=" +
                            (TrustedConnection ? "yes" : "no");
                        break;
                    case TpDatabaseType.WebService:
                        connectionStringLocal = "WEB;URL=" + Url + ";ALIAS=" + DbAlias + ";UID=" + UserName + ";PWD=" + Password + ";EXTEND=" + (ExtendWebServiceUrl ? "yes" : "no");
                        break;
                }
                return connectionStringLocal;
            }
            set
            {
                // Resets the type, which also sets the base DatabaseType to Undefined. All other
                // fields keep their values.
                if (value == null)
                {
                    TpDatabaseType = TpDatabaseType.Undefined;
                    return;
                }

                // The branches are tried in this order. A string containing ".mdb" anywhere, in
                // any case, counts as Access even if it starts with "odbc;" or "web;". A string
                // that matches no branch changes nothing.
                if (value.Trim().ToLower().Contains(".mdb"))
                {
                    string[] parts = value.Split(new char[] { ';' });
                    foreach (string part in parts)
                    {
                        if (part.ToUpper().EndsWith(".MDB"))
                        {
                            DatabaseFile = part.Trim();
                        }
                        if (part.ToUpper().StartsWith("PWD"))
                        {
                            // The value is the text after the first '=', so it may contain '=' but
                            // never ';'. A part without '=' gives the whole part, since IndexOf
                            // returns -1.
                            Password = part.Substring(part.IndexOf("=") + 1);
                        }
                    }
                    TpDatabaseType = TpDatabaseType.Access;
                }
                else if (value.Trim().ToLower().StartsWith("odbc;"))
                {
                    string[] parts = value.Split(new char[] { ';' });
                    foreach (string part in parts)
                    {
                        // Keys match by prefix and ignore case, but parts are not trimmed, so "
                        // UID=x" with a leading space is not recognized. APP and other keys are
                        // skipped.
                        if (part.ToUpper().StartsWith("DATABASE"))
                        {
                            DatabaseName = part.Substring(part.IndexOf("=") + 1);
                        }
                        if (part.ToUpper().StartsWith("UID"))
                        {
                            UserName = part.Substring(part.IndexOf("=") + 1);
                        }
                        if (part.ToUpper().StartsWith("PWD"))
                        {
                            Password = part.Substring(part.IndexOf("=") + 1);
                        }
                        if (part.ToUpper().StartsWith("DSN"))
                        {
                            DsnName = part.Substring(part.IndexOf("=") + 1);
                        }
                        if (part.ToUpper().StartsWith("WSID"))
                        {
                            ServerName = part.Substring(part.IndexOf("=") + 1);
                        }
                        if (part.ToUpper().StartsWith("TRUSTED_CONNECTION"))
                        {
                            // Only "yes", in any case, turns the trusted connection on.
                            TrustedConnection =
                                part.Substring(part.IndexOf("=") + 1).ToLower() == "yes" ? true : false;
                        }
                    }
                    // An ODBC string does not tell the two SQL Server kinds apart. An object
                    // already set to SqlServer2000 keeps it, and any other becomes SqlServer.
                    TpDatabaseType = TpDatabaseType == TpDatabaseType.SqlServer2000 ? TpDatabaseType.SqlServer2000 : TpDatabaseType.SqlServer;
                }
                else if (value.Trim().ToLower().StartsWith("web;"))
                {
                    string[] parts = value.Split(new char[] { ';' });
                    foreach (string part in parts)
                    {
                        if (part.ToUpper().StartsWith("URL"))
                        {
                            Url = part.Substring(part.IndexOf("=") + 1);
                        }
                        if (part.ToUpper().StartsWith("UID"))
                        {
                            UserName = part.Substring(part.IndexOf("=") + 1);
                        }
                        if (part.ToUpper().StartsWith("ALIAS"))
                        {
                            DbAlias = part.Substring(part.IndexOf("=") + 1);
                        }
                        if (part.ToUpper().StartsWith("PWD"))
                        {
                            Password = part.Substring(part.IndexOf("=") + 1);
                        }
                        if (part.ToUpper().StartsWith("EXTEND"))
                        {
                            ExtendWebServiceUrl =
                                part.Substring(part.IndexOf("=") + 1).ToLower() == "yes" ? true : false;
                        }
                    }
                    TpDatabaseType = TpDatabaseType.WebService;
                }
            }
        }

        /// <summary>
        /// When set, QualifiedUrl adds the versioned path segment. The flag is written to and
        /// parsed from the EXTEND key of web strings.
        /// </summary>
        private bool extendWebServiceUrl;

        public bool ExtendWebServiceUrl
        {
            get { return extendWebServiceUrl; }
            set { extendWebServiceUrl = value; }
        }
    }
}
