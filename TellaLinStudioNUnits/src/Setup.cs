using NUnit.Framework;
using TellaLin.Studio.Core;
using TellaLin.Xtras;

namespace TellaLin.Studio.NUnits
{
    /// <summary>
    /// As the Studio's App starts: the client initialised (logging, locale), the Core.Services hosted by
    /// TpStudioServiceHoster, here on a fresh test database.
    /// </summary>
    [SetUpFixture]
    public class Setup
    {
        [SetUp]
        public void SetupTestCases()
        {
            TellaLinHelper.InitializeWpfClient();
            TestDatabase.Create();
            TpStudioServiceHoster.Start();
        }

        [TearDown]
        public void TearDownTestCases()
        {
            TpStudioServiceHoster.Stop();
        }
    }
}
