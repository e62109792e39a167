using NUnit.Framework;

namespace TellaLin.SyncService.NUnits {
    [SetUpFixture]
    public class Setup {

        [SetUp]
        public void SetupTestCases() {
            ServiceHoster.Start();
        }

        [TearDown]
        public void TearDownTestCases() {
            ServiceHoster.Stop();
        }
    }
}
