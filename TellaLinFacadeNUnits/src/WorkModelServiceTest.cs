/*
 * Tests the work model service: saving and reloading a model's working days, assigning the model
 * to the current user and deleting it. It also tests how break rules on a day change a saved time
 * entry. EnforceBreakTime makes a model with break rules the current user's default. The time
 * entries saved for that user are then expected to come back with the break those rules require.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TellaLin.Dao.Users;
using TellaLin.Dao.TimeEntries;
using TellaLin.Business;
using TellaLin.Interfaces;
using static TellaLin.Business.Client.ClientFactory;
using TellaLin.Xtras;
using TellaLin.Facade.NUnits.Core;
using TellaLin.Dao;
using TellaLin.Dao.Core;

namespace TellaLin.Facade.NUnits
{
	[TestFixture]
	public class WorkModelServiceTest : BaseInterfaceTest<IWorkModelService>
	{
		public WorkModelServiceTest()
			:
			base(Factory.WorkModelService)
		{ }

		[Test]
		public void WorkModelLifeCycle()
		{
			ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;

			IWorkModel model = Service.CreateWorkModel(new DateTime(2008, 10, 13), new TimeSpan(0, 8, 0));

			// Monday is switched off and Sunday on, so the reload checks show that both flags
			// survive a save.
			model.Monday.HasToWork = false;
			model.Sunday.HasToWork = true;

			Service.SaveWorkModel(connection, model);

			IWorkModel loadedModel = Service.LoadWorkModel(connection, model.Id);
			Assert.AreEqual(false, loadedModel.Monday.HasToWork, "I don't like working on monday.");
			Assert.AreEqual(true, loadedModel.Sunday.HasToWork, "Yes let me work.");

			IUser user = Factory.UserService.GetCurrentUser(connection, TpClientGuiProvider.GetLogonName(connection));
			// The user refers to the model when it is deleted, so the delete is exercised while a
			// user still points at it.
			user.DefaultWorkModel = loadedModel;
			user.WorkModels = new List<IWorkModel>();
			user.WorkModels.Add(loadedModel);
			Factory.UserService.SaveUser(connection, user);

			Service.DeleteWorkModel(connection, model.Id);
			loadedModel = Service.LoadWorkModel(connection, model.Id);
			// After the delete, LoadWorkModel is expected to return null rather than throw.
			Assert.IsNull(loadedModel, "Since we deleted the workmodel, it must be null");
		}

		[Test]
		public void EnforceBreakTime()
		{
			ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;

			// The first of February 2011 is a Tuesday, which is why the break rules are set on the
			// Tuesday entry of the model.
			DateTime oneDay = new DateTime(2011, 2, 1);
			IWorkModel model = Service.CreateWorkModel(oneDay, new TimeSpan(0, 8, 0));

			model.Tuesday.IsBreakDefined = true;
			// Above 6 working hours a break of 0.45 is forced; above 10 hours, the extended break
			// of 1.0 applies.
			model.Tuesday.ForceBreakAbove = 6;
			model.Tuesday.BreakTime = 0.45;

			model.Tuesday.IsExtendedBreakDefined = true;
			model.Tuesday.ForceExtendedBreakAbove = 10;
			model.Tuesday.ExtendedBreakTime = 1.0;

			Service.SaveWorkModel(connection, model);

			IWorkModel loadedModel = Service.LoadWorkModel(connection, model.Id);

			IUser user = Factory.UserService.GetCurrentUser(connection, TpClientGuiProvider.GetLogonName(connection));
			user.DefaultWorkModel = loadedModel;
			user.WorkModels = new List<IWorkModel>();
			user.WorkModels.Add(loadedModel);
			Factory.UserService.SaveUser(connection, user);

			// Working 8 hours => 0.45 break
			IWorkday dummyWorkday;
			DateTime nextWorkday = Factory.TimeEntryService.GetNextFreeWorkday(connection, user.Id, oneDay, out dummyWorkday);
			ITimeEntry entry = Factory.TimeEntryService.CreateNewTimeEntry(connection, user.Id, nextWorkday);
			entry.LogonTime = oneDay.AddHours(8);
			entry.LogoffTime = oneDay.AddHours(16);
			// The break is entered as 0 so that the service has to raise it; the test expects that
			// correction to be reported as ValidationError and still stored.
			entry.BreakTime100 = 0;

			TimeEntrySaveResult result;
			Factory.TimeEntryService.SaveTimeEntry(connection, entry, out result);
			entry = Factory.TimeEntryService.LoadTimeEntry(connection, entry.Id);

			Assert.AreEqual(TimeEntrySaveResult.ValidationError, result);
			// From 8 to 16 is 8 hours, which is above the 6-hour rule and below the 10-hour one,
			// so 0.45 is expected.
			Assert.AreEqual(0.45, entry.BreakTime100);

			// Working 10 hours => 1.0 break
			entry.LogonTime = oneDay.AddHours(8);
			entry.LogoffTime = oneDay.AddHours(18);
			entry.BreakTime100 = 0;

			Factory.TimeEntryService.SaveTimeEntry(connection, entry, out result);
			entry = Factory.TimeEntryService.LoadTimeEntry(connection, entry.Id);

			Assert.AreEqual(TimeEntrySaveResult.ValidationError, result);
			// From 8 to 18 is exactly 10 hours, and the test expects the extended 1.0 break at
			// that value of ForceExtendedBreakAbove.
			Assert.AreEqual(1.0, entry.BreakTime100);

			Factory.TimeEntryService.DeleteTimeEntry(connection, entry.Id);
		}
	}
}
