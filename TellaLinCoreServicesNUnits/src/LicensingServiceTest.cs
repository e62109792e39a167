using NUnit.Framework;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Wpf.Common.UI.LicensingService;

namespace TellaLin.Core.Services.NUnits
{
    [TestFixture]
    public class LicensingServiceTest
    {
        /// <summary>A key goes through the licence verification; no key is made here, so only the refusal is tried.</summary>
        [Test]
        public void TestKeyThatDoesNotVerifyIsRefused()
        {
            Services.Call<ILicensingService>(service =>
            {
                TpFault fault;
                Assert.IsNull(service.AddLicense(out fault, TestDatabase.As("admin"), "Somebody", "AAAA-BBBB-CCCC-DDDD"));
                StringAssert.EndsWith("ApplicationLicenseException", fault.FaultType, fault.Message);
            });
        }
    }
}
