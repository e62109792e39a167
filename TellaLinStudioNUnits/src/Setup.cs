using NUnit.Framework;
using TellaLin.Studio.Core;

namespace TellaLin.Studio.NUnits
{
    /// <summary>
    /// As the Studio's App starts: the Core.Services hosted by TpStudioServiceHoster, on a fresh test database.
    /// </summary>
    [SetUpFixture]
    public class Setup
    {
        [SetUp]
        public void SetupTestCases()
        {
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
