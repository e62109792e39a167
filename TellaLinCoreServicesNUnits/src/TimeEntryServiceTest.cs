/*
 * Saves a past time entry for testuser through the service, changes its description with the
 * restricted save, checks that an end before the start is refused, and then deletes the entry.
 * Between calls it reads the database directly through Factory on the default connection
 * TestDatabase set, to see what the service wrote.
 */
using System;
using NUnit.Framework;
using TellaLin.Business;
using TellaLin.Business.Client;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Core.Services.TimeEntryService.Dto;
using TimeEntryType = TellaLin.Dao.TimeEntries.TimeEntryType;
using TellaLin.Wpf.Common.UI.TimeEntryService;
using TimeEntrySaveResult = TellaLin.Wpf.Common.UI.TimeEntryService.TimeEntrySaveResult;

namespace TellaLin.Core.Services.NUnits
{
    [TestFixture]
    public class TimeEntryServiceTest
    {
        [Test]
        public void TestSaveAndDelete()
        {
            Services.Call<ITimeEntryService>(service =>
            {
                TpFault fault;
                TpAuthentication testuser = TestDatabase.As("testuser");
                var connection = ClientFactory.TpClientGuiProvider.GetDefaultConnection();
                // Three days ago from 8:00 to 12:00, a valid four-hour work entry.
                DateTime start = DateTime.Today.AddDays(-3).AddHours(8);
                var entry = new TimeEntrySaveDto { IsNew = true, LogonTime = start, LogoffTime = start.AddHours(4), Usage = TimeEntryType.WorkTime, Description = "Planning",
                    ProjectId = Factory.ProjectService.GetDefaultProjectId(connection) };
                TimeEntrySaveResult result = service.ValidateAndSaveTimeEntry(out fault, testuser, entry);
                Assert.IsNull(fault, fault == null ? null : fault.Message);
                Assert.AreEqual(TimeEntrySaveResult.Ok, result);

                // The entry's Id comes from the client-side DTO, so it names the row just saved.
                service.ValidateAndSaveRestrictedTimeEntry(out fault, testuser, new TimeEntryRestrictedSaveDto { Id = entry.Id, ProjectId = entry.ProjectId, Description = "Reviewing" });
                Assert.IsNull(fault, fault == null ? null : fault.Message);
                // Read straight from the database, so the new description must already be stored.
                Assert.AreEqual("Reviewing", Factory.TimeEntryService.LoadTimeEntry(connection, entry.Id).Description);

                // With IsNew false the next save targets the existing entry. An end one hour
                // before the start gives NotSaved and StartIsLaterThanEndException.
                entry.IsNew = false;
                entry.LogoffTime = start.AddHours(-1);
                Assert.AreEqual(TimeEntrySaveResult.NotSaved, service.ValidateAndSaveTimeEntry(out fault, testuser, entry));
                StringAssert.EndsWith("StartIsLaterThanEndException", fault.FaultType, fault.Message);

                Assert.IsNull(service.DeleteTimeEntries(testuser, new[] { entry.Id }));
                // LoadTimeEntry returns null once the entry is deleted.
                Assert.IsNull(Factory.TimeEntryService.LoadTimeEntry(connection, entry.Id));
            });
        }
    }
}
