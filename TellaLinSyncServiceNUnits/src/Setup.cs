/*
 * Rebuilds the test database and starts both service hosts before the tests, stopping the hosts
 * afterwards.
 */
using NUnit.Framework;

namespace TellaLin.SyncService.NUnits {
    [SetUpFixture]
    public class Setup {

        [SetUp]
        public void SetupTestCases() {
            TestDatabase.Create();
            ServiceHoster.Start();
        }

        [TearDown]
        public void TearDownTestCases() {
            ServiceHoster.Stop();
        }
    }
}
