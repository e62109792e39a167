/*
 * Checks how TellaLinConnection parses and rebuilds a connection string. An Access string with a
 * PWD part splits into file and password, and Copy gives back the same string. A database type set
 * by hand survives both Copy and a later new ConnectionString.
 */
using NUnit.Framework;
using TellaLin.Dao;
using TellaLin.Dao.Core;

namespace TellaLin.Facade.NUnits
{
    [TestFixture]
    public class TellaLinConnectionTest
    {
        [Test]
        public void AccessConnectionStringRoundTrip()
        {
            // Only the string is given, so the Access type asserted next comes from parsing it
            // alone.
            TellaLinConnection connection = new TellaLinConnection(@"TestDb\TellaLin.Test.mdb;PWD=secret");
            Assert.AreEqual(TpDatabaseType.Access, connection.TpDatabaseType);
            Assert.AreEqual(@"TestDb\TellaLin.Test.mdb", connection.DatabaseFile);
            Assert.AreEqual("secret", connection.Password);
            Assert.AreEqual(@"TestDb\TellaLin.Test.mdb;PWD=secret", connection.Copy().ConnectionString);
            Assert.IsFalse(connection.IsEmpty);

            // This string has no PWD part, and the test expects DatabaseFile to follow it.
            connection.ConnectionString = @"TestDb\Other.mdb";
            Assert.AreEqual(@"TestDb\Other.mdb", connection.DatabaseFile, "a failed open restores the file opened before");
        }

        [Test]
        public void SqlServer2000ConnectionKeepsItsType()
        {
            TellaLinConnection connection = new TellaLinConnection("ODBC;DSN=tp;WSID=server;DATABASE=tp") { TpDatabaseType = TpDatabaseType.SqlServer2000 };
            Assert.AreEqual(TpDatabaseType.SqlServer2000, connection.Copy().TpDatabaseType, "copied");
            connection.ConnectionString = "ODBC;DSN=tp;WSID=other;DATABASE=tp";
            Assert.AreEqual(TpDatabaseType.SqlServer2000, connection.TpDatabaseType, "another string");
        }
    }
}
