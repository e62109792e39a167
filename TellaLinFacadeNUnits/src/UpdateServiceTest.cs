/*
 * Runs every update service the factory provides against an existing database, then checks the
 * integrity of every table. DoUpdate attaches the trace output and reads the current database
 * version into the connection. It then asserts that the service accepts that version before
 * running the update. The services run one after another on the same connection. UpdateAccess
 * targets an Access file; UpdateSqlServer targets a local SQL Server database over a trusted
 * connection.
 */
using System;
using PrilaVia.Data.Repository;
using NUnit.Framework;
using System.Collections.Generic;
using TellaLin.Business;
using TellaLin.Dao;
using TellaLin.Dao.Core;
using TellaLin.Interfaces;
using TellaLin.Xtras;

namespace TellaLin.Facade.NUnits
{
	[TestFixture, Category("Update")]
	public class UpdateServiceTest
	{
		[TestFixtureSetUp]
		public void TestSetup()
		{
		}

		/// <summary>
		/// Writes one console line per progress message. For example, source S, version V, step 3,
		/// resource R and args a and b give "S Tp V", a tab, then ":3 - R a/b".
		/// </summary>
		private static void TraceInformation(object source, string version, Enum resource,int step, params string[] args)
		{
			string testResult = source + " Tp " + version + "\t:" + step + " - " + resource + " " + string.Join("/", args);
			Console.WriteLine(testResult);
		}

		[Test]
		public void UpdateAccess()
		{
			// The helper is initialized before the factory is asked for a connection.
			TellaLinHelper.Initialize();

            ITellaLinConnection connection = Factory.DatabaseProvider.CreateConnection();
			connection.DatabaseFile = @"TestDb\TellaLin1.82.mdb"; // specify test database 
            connection.TpDatabaseType = TpDatabaseType.Access; 

			foreach (IUpdateService updateService in Factory.UpdateServices)
			{
			    DoUpdate(connection, updateService);
			}

			// validate 
		    {
                bool hasError = false;
                {
                    // Every table is printed before the single assert, so a failing run still
                    // lists each invalid table instead of stopping at the first one.
                    List<IntegrityInfo> integrity = Factory.DatabaseProvider.CheckDatabaseIntegrity(connection);
                    foreach (IntegrityInfo info in integrity)
                    {
                        Console.WriteLine(info.TableName + " is valid = " + info.IsValid);
                        if (!info.IsValid)
                        {
                            hasError = true;
                        }
                    }
                    Assert.IsFalse(hasError);
                } 
		    }
		}

	    public void UpdateSqlServer()
        {
            ITellaLinConnection connection = Factory.DatabaseProvider.CreateConnection();
            connection.ServerName = ".";
            connection.DatabaseName = "Tp182";
            connection.TpDatabaseType = TpDatabaseType.MicrosoftSqlServer;
            connection.TrustedConnection = true;

            foreach (IUpdateService updateService in Factory.UpdateServices)
            {
                DoUpdate(connection, updateService);
            }

            {
                bool hasError = false;
                {
                    List<IntegrityInfo> integrity = Factory.DatabaseProvider.CheckDatabaseIntegrity(connection);
                    foreach (IntegrityInfo info in integrity)
                    {
                        Console.WriteLine(info.TableName + " is valid = " + info.IsValid);
                        if (!info.IsValid)
                        {
                            hasError = true;
                        }
                    }
                    Assert.IsFalse(hasError);
                }
            } 
        }

	    private void DoUpdate(ITellaLinConnection connection, IUpdateService service)
        {
            // The handler is attached on each call, so progress messages from every service in the
            // loop reach TraceInformation.
            service.OnInformation += TraceInformation;

            // Check Update
            connection.DatabaseVersion = Factory.DatabaseProvider.GetDatabaseVersion(connection);
            // The version is read from the database just before this check, so a service that runs
            // after another is checked against the version the earlier update left behind.
            Assert.IsTrue(service.CheckUpdateVersion(connection), "Die Testdatenbank erfüllt nicht die Voraussetzungen für ein Update.");

            service.DoUpdate(connection);
        }
	}
}
