/*
 * Builds a fresh Access database, registers its current user and follows the licensing state from
 * freshly installed, through the 31-day registration, to the expired trial. Expiry is reached
 * without waiting: the stored install date of the application's AppVersion row is moved back 31
 * days through an ObjectMapper. After that, the state reads as trial and a further registration
 * throws LicenseExpiredException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NUnit.Framework;
using PrilaVia.Data;
using TellaLin.Business;
using TellaLin.Dao;
using TellaLin.Dao.Core;
using TellaLin.Dao.Licensing;
using TellaLin.Facade.NUnits.Core;
using TellaLin.Interfaces.LicensingService;
using TellaLin.UIDataModel.Settings;

namespace TellaLin.Facade.NUnits
{
    /// <summary>The trial of a new database: it starts with the first registration and ends after 31 days.</summary>
    [TestFixture]
    public class LicensingTrialTest : BaseInterfaceTest<ILicensingService>
    {
        public LicensingTrialTest()
            : base(Factory.GetTpClientLicensingService(TpProducts.ApplicationKey))
        {
        }

        [Test]
        public void TrialStartsAndExpires()
        {
            ITellaLinConnection connection = Factory.DatabaseProvider.CreateConnection();
            connection.TpDatabaseType = TpDatabaseType.Access;
            connection.DatabaseFile = Path.Combine("TestDb", "Trial.mdb");
            // Deleting the file first makes CreateDatabase start from nothing, so no earlier
            // registration is left.
            File.Delete(connection.DatabaseFile);
            Factory.DatabaseProvider.CreateDatabase(connection);
            Guid userId = Factory.UserService.GetCurrentUser(connection, "trial").Id;
            List<Guid> ids = new List<Guid> { userId };

            int daysLeft;
            // daysLeft is an out value that is checked only after registration, where it must be
            // the full 31.
            Assert.AreEqual(LicensingState.FreshlyInstalled, Service.GetLicensingState(connection, userId, out daysLeft));
            Service.RegisterUsers(connection, ids);
            Assert.AreEqual(LicensingState.RegisteredFor31Days, Service.GetLicensingState(connection, userId, out daysLeft));
            Assert.AreEqual(31, daysLeft);

            using (ObjectMapper mapper = CreateMapper(connection))
            {
                // Single requires exactly one AppVersion row with the application key. Moving its
                // install date back 31 days uses up the whole 31-day span.
                AppVersionStub trial = mapper.Select(typeof(AppVersionStub), new { AppKey = TpProducts.ApplicationKey }).Cast<AppVersionStub>().Single();
                trial.InstallDate = trial.InstallDate.AddDays(-31);
                mapper.Save(trial);
            }
            Assert.AreEqual(LicensingState.RegisteredForTrial, Service.GetLicensingState(connection, userId, out daysLeft));
            Assert.Throws<LicenseExpiredException>(() => Service.RegisterUsers(connection, ids));
        }
    }
}
