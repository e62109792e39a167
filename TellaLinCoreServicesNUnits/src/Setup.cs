/*
 * Once for the namespace, it readies the client side and the mappings, builds a fresh test
 * database, and only then starts the hosts, so the services find the database's default connection
 * in place. Teardown aborts the hosts.
 */
using NUnit.Framework;
using TellaLin.Xtras;

namespace TellaLin.Core.Services.NUnits
{
    [SetUpFixture]
    public class Setup
    {
        [SetUp]
        public void SetupTestCases()
        {
            TellaLinHelper.InitializeWpfClient();
            MappingDefinitions.Init();
            TestDatabase.Create();
            Services.Start();
        }

        [TearDown]
        public void TearDownTestCases()
        {
            Services.Stop();
        }
    }
}
