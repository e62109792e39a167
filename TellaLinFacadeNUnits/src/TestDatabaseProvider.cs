/*
 * Tests the database provider from the Factory and supplies the shared connections that other
 * fixtures read. The static whatToTest picks which of the Access, SQL Server and web service
 * connections DatabaseConnection hands out, and the constructor may overwrite it from the
 * DatabaseType app setting. Each connection property asks the provider for a connection on every
 * read. The Access and SQL Server properties also set up the principal for it and only log a
 * failure. The Explicit tests create and prefill the test databases.
 */
using System;
using System.Configuration;
using System.IO;
using TellaLin.Business;
using TellaLin.Business.Client;
using TellaLin.Dao;
using TellaLin.Dao.Core;
using TellaLin.Dao.Users;
using TellaLin.Facade.NUnits.Core;
using TellaLin.Interfaces.DatabaseProvider;
using NUnit.Framework;
using System.Globalization;
using System.Threading;
using PrilaVia.Windows;
using TellaLin.Utils;

namespace TellaLin.Facade.NUnits
{
	[TestFixture]
	public class TestDatabaseProvider : BaseInterfaceTest<IDatabaseProvider>
	{
		/// <summary>
		/// Stays Access until a TestDatabaseProvider is constructed with a DatabaseType setting;
		/// since it is static, any later caller of DatabaseConnection sees the change.
		/// </summary>
		private static TpDatabaseType whatToTest = TpDatabaseType.Access;

		/// <summary>
		/// Die Assembly-Verzeichnis
		/// </summary>
		public static string StartUpPath
		{
			get
			{
				Uri uri = new Uri(Path.GetDirectoryName(new Uri(typeof (TestDatabaseProvider).Assembly.CodeBase).LocalPath));
				return uri.LocalPath;
			}
		}

		#region Connection Properties

		/// <summary>
		/// Liefert einen datenbankconnection-Factory Verbindung.
		/// </summary>
		public static ITellaLinConnection DatabaseConnection
		{
			get
			{
				// SqlServerLocalDB gets the same connection as SqlServer, whose type is set to
				// SqlServer; any other type, such as SqlServer2000, falls through to the
				// exception.
				switch (whatToTest)
				{
					case TpDatabaseType.Access:
						return AccessConnection;
					case TpDatabaseType.SqlServerLocalDB:
					case TpDatabaseType.SqlServer:
						return SqlServerConnection;
					case TpDatabaseType.WebService:
						return WebServiceConnection;
				}
				throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Liefert einen webService-Factory Verbindung.
		/// </summary>
		public static ITellaLinConnection WebServiceConnection
		{
			get
			{
                // Sets the UI culture of the calling thread as a side effect, and it stays en-GB
                // after the getter returns.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-GB");

				// Nothing is cached here; each read requests its own connection from the provider
				// and fills it in.
				ITellaLinConnection connection = Factory.DatabaseProvider.CreateConnection();
				connection.TpDatabaseType = TpDatabaseType.WebService;
				connection.DbAlias = "tp";
				connection.Password = "<password>";
				connection.Url = "http://localhost:81/tpHost";
				connection.UserName = "jane.doe";
				connection.UserPassword = "";

				return connection;
			}
		}

		/// <summary>
		/// Liefert einen SQLServer-Factory Verbindung.
		/// </summary>
		public static ITellaLinConnection SqlServerConnection
		{
			get
			{
				ITellaLinConnection connection = Factory.DatabaseProvider.CreateConnection();
				connection.DatabaseName = "Tp197";
				connection.ServerName = @".\SQLEXPRESS";
				connection.UserName = "sa";
				connection.Password = "<password>";
				connection.TrustedConnection = true;
				connection.TpDatabaseType = TpDatabaseType.SqlServer;
				connection.DatabaseVersion = 1.97;
				// Principal setup failures are only logged, so the getter still returns the
				// connection and a broken database shows up later in the test that uses it.
				try
				{
					// The reader's base directory is set to the assembly folder only when nothing
					// set it before, so an earlier value is kept.
					if (String.IsNullOrEmpty(Localization.BaseDirectoryReader))
					{
						Localization.BaseDirectoryReader = StartUpPath;
					}
					ApplicationHelper.InitTellaLinPrincipal(connection, ClientFactory.TpClientGuiProvider.GetLogonName(connection));
				}
				catch (Exception ex)
				{
					Factory.TechLogService.LogException(typeof(DatabaseProvider), ex);
				}
				return connection;
			}
		}

		/// <summary>
		/// Liefert einen Access-Factory Verbindung.
		/// </summary>
		public static ITellaLinConnection AccessConnection
		{
			get
			{
				ITellaLinConnection connection = Factory.DatabaseProvider.CreateConnection();
				connection.DatabaseFile = @"TestDb\TellaLin.Test.mdb";
				connection.TpDatabaseType = TpDatabaseType.Access;
				connection.DatabaseVersion = 1.97;
				try
				{
					if (String.IsNullOrEmpty(Localization.BaseDirectoryReader))
					{
						Localization.BaseDirectoryReader = StartUpPath;
					}
					ApplicationHelper.InitTellaLinPrincipal(connection, ClientFactory.TpClientGuiProvider.GetLogonName(connection));
				}
				catch (Exception ex)
				{
					Factory.TechLogService.LogException(typeof (DatabaseProvider), ex);
				}
				return connection;
			}
		}

		#endregion

		public TestDatabaseProvider()
			: base(Factory.DatabaseProvider)
		{
			// A missing DatabaseType key becomes empty and keeps the current choice. Otherwise the
			// text must name a TpDatabaseType member such as "SqlServer", or Enum.Parse throws and
			// the fixture cannot be constructed.
			string type = ConfigurationManager.AppSettings["DatabaseType"]?? string.Empty;
		    if (type != string.Empty)
		        whatToTest = (TpDatabaseType) Enum.Parse(typeof (TpDatabaseType), type);
		    Console.WriteLine("Test case for "+ whatToTest);
		}

		[Test]
		public void IsConnectionAvailable()
		{
			ITellaLinConnection connection = DatabaseConnection;
			// There is no assertion here, so the test fails only if the provider throws.
			Service.IsDatabaseAvailable(connection);
		}

		[Test]
		public void IsConnectionValid()
		{
			ITellaLinConnection connection = DatabaseConnection;
			// Likewise, this passes unless IsDatabaseValid throws.
			Service.IsDatabaseValid(connection);
		}

		[Test]
		public void CreateConnection()
		{
			ITellaLinConnection connection = Service.CreateConnection();
			Assert.IsNotNull(connection, "Ausgangsparamter: connection is NULL");
			// This is an exact double comparison; the provider must fill in 1.97 itself, the value
			// the connection properties above set by hand.
			Assert.IsTrue(connection.DatabaseVersion == 1.97, "Die Datenbankverbindung wurde nicht mit der erwarteten Version gefüllt.");
		}

		/// <summary>
		/// Explicit, so it runs only when chosen by name or category. It creates the Access file
		/// that AccessConnection points at and sets up the principal only after the database
		/// exists. It then fills in the default holidays and checks availability.
		/// </summary>
		[Test, Explicit, Category("Initial")]
		public void CreateAccessDatabase()
		{
			ITellaLinConnection connection = Factory.DatabaseProvider.CreateConnection();
			connection.DatabaseFile = @"TestDb\TellaLin.Test.mdb";
			connection.TpDatabaseType = TpDatabaseType.Access;
			connection.DatabaseVersion = 1.97;
			Service.CreateDatabase(connection);

			// init Principal
			ApplicationHelper.InitTellaLinPrincipal(connection, ClientFactory.TpClientGuiProvider.GetLogonName(connection));

			Service.PreFillDatabase(connection, ClientFactory.ClientHolidayService.GetDefaultHolidayDefinitions());
			Service.IsDatabaseAvailable(connection);
		}

		[Test, Explicit, Category("InitialSqlServer")]
		public void CreateSqlServerDatabase()
		{
			// SqlServerConnection already tries the principal setup before the database exists and
			// sends any failure to the log; the setup is repeated here after creation.
			ITellaLinConnection connection = SqlServerConnection;
			Service.CreateDatabase(connection);

			// init Principal
			ApplicationHelper.InitTellaLinPrincipal(connection, ClientFactory.TpClientGuiProvider.GetLogonName(connection));

			Service.PreFillDatabase(connection, ClientFactory.ClientHolidayService.GetDefaultHolidayDefinitions());
			Service.IsDatabaseAvailable(connection);
		}

		[Test]
		public void TestDefaultConnection()
		{
			// The default connection is saved first and restored in the finally block, so the
			// values stored here are not left as the default for later tests.
			ITellaLinConnection oldConnection = ClientFactory.TpClientGuiProvider.GetDefaultConnection();
			try
			{

			ITellaLinConnection newConnection = Factory.DatabaseProvider.CreateConnection();
			newConnection.TpDatabaseType = TpDatabaseType.Access;
			newConnection.DatabaseFile = "test.mdb";
			newConnection.Password = "testme";
			ClientFactory.TpClientGuiProvider.SetDefaultConnection(newConnection);
			ITellaLinConnection defaultConnection = ClientFactory.TpClientGuiProvider.GetDefaultConnection();
			Assert.AreEqual(newConnection.DatabaseFile, defaultConnection.DatabaseFile, "DatabaseFile not correctly loaded");
			Assert.AreEqual(newConnection.Password, defaultConnection.Password, "Password not correctly set");
			
			// A password that has been emptied must also come back empty, not as the earlier
			// value.
			newConnection.Password = String.Empty;
			ClientFactory.TpClientGuiProvider.SetDefaultConnection(newConnection);
			defaultConnection = ClientFactory.TpClientGuiProvider.GetDefaultConnection();
			Assert.AreEqual(newConnection.DatabaseFile, defaultConnection.DatabaseFile, "DatabaseFile not correctly loaded");
			Assert.AreEqual(newConnection.Password, defaultConnection.Password, "Password not correctly set");

			// A new SQL Server connection checks that each server-side field, including the DSN
			// name, is stored and read back.
			newConnection = Factory.DatabaseProvider.CreateConnection();
			newConnection.TpDatabaseType = TpDatabaseType.SqlServer;
			newConnection.DatabaseName = "tellalin";
			newConnection.ServerName = "server";
			newConnection.Password = "password";
			newConnection.TrustedConnection = true;
			newConnection.UserName = "user";
			newConnection.DsnName = "dsn";
			ClientFactory.TpClientGuiProvider.SetDefaultConnection(newConnection);
			defaultConnection = ClientFactory.TpClientGuiProvider.GetDefaultConnection();
			Assert.AreEqual(newConnection.DatabaseName, defaultConnection.DatabaseName, "DatabaseName");
			Assert.AreEqual(newConnection.ServerName, defaultConnection.ServerName, "ServerName");
			Assert.AreEqual(newConnection.Password, defaultConnection.Password, "Password");
			Assert.AreEqual(newConnection.TrustedConnection, defaultConnection.TrustedConnection, "TrustedConnection");
			Assert.AreEqual(newConnection.UserName, defaultConnection.UserName, "UserName");
			Assert.AreEqual(newConnection.DsnName, defaultConnection.DsnName, "DsnName");
			}
			finally
			{
				ClientFactory.TpClientGuiProvider.SetDefaultConnection(oldConnection);
			}
		}

	}
}
