using System;
using System.Collections.Generic;
using System.Linq;
using PrilaVia.Data;
using PrilaVia.Utils;
using TellaLin.Dao;
using TellaLin.Dao.Users;
using TellaLin.Interfaces;
using TellaLin.Interfaces.WorkModelService;

namespace TellaLin.Business
{
    /// <summary>
    /// Work models: the workdays of a week with their work time and break rules. A user works by the
    /// latest of his work models valid at a date, else by his default model. Models saved on their own
    /// are kept in a table of their own.
    /// </summary>
    public class WorkModelService : BusinessServiceBase, IWorkModelService
    {
        private const double WORK_TIME = 8.5;
        private const double BREAK_TIME = 0.5;
        private const double FORCE_BREAK_ABOVE = 6;
        private const double EXTENDED_BREAK_TIME = 0.75;
        private const double FORCE_EXTENDED_BREAK_ABOVE = 9;

        public IWorkModel GetWorkModel(ITellaLinConnection connection, Guid userId, DateTime date)
        {
            return SelectModel(Factory.UserService.LoadUser(connection, userId), date);
        }

        public Dictionary<DateTime, IWorkday> GetWorkDayModels(ITellaLinConnection connection, Guid userId, DateTime startDate, DateTime endDate)
        {
            IUser user = Factory.UserService.LoadUser(connection, userId);
            Dictionary<DateTime, IWorkday> workdays = new Dictionary<DateTime, IWorkday>();
            if (user == null)
                return workdays;
            for (DateTime date = startDate.Date; date <= endDate.Date; date = date.AddDays(1))
                workdays[date] = SelectDay(SelectModel(user, date), date);
            return workdays;
        }

        public IWorkday GetWorkDayModel(ITellaLinConnection connection, Guid userId, DateTime date)
        {
            return SelectDay(GetWorkModel(connection, userId, date), date);
        }

        /// <summary>Saves a model that has at least one workday (else NoWorkDayDefinedException).</summary>
        public IWorkModel SaveWorkModel(ITellaLinConnection connection, IWorkModel workmodel)
        {
            if (!Days(workmodel).Any(day => day != null && day.HasToWork))
                throw new NoWorkDayDefinedException();
            WorkModelStub stub = workmodel.Clone<WorkModelStub, IWorkModel>();
            using (ObjectMapper mapper = CreateMapper(connection))
                mapper.Save(stub);
            workmodel.IsNew = false;
            return stub;
        }

        /// <summary>The model saved with that id, or null.</summary>
        public IWorkModel LoadWorkModel(ITellaLinConnection connection, Guid workModelId)
        {
            using (ObjectMapper mapper = CreateMapper(connection))
                return mapper.Select(typeof(WorkModelStub), new { Id = workModelId }).Cast<IWorkModel>().FirstOrDefault();
        }

        /// <summary>
        /// Monday to Friday workdays of 8 hours (8.5 with the break) from the begin of work, with the
        /// statutory breaks: half an hour above 6 hours, three quarters of an hour above 9 hours.
        /// </summary>
        public IWorkModel CreateWorkModel(DateTime validSince, TimeSpan defaultBeginOfWork)
        {
            IWorkModel model = new WorkModelStub { ValidSince = validSince, WorkdaysPerWeek = 5 };
            model.Monday = CreateWorkday(true, defaultBeginOfWork);
            model.Tuesday = CreateWorkday(true, defaultBeginOfWork);
            model.Wednesday = CreateWorkday(true, defaultBeginOfWork);
            model.Thursday = CreateWorkday(true, defaultBeginOfWork);
            model.Friday = CreateWorkday(true, defaultBeginOfWork);
            model.Saturday = CreateWorkday(false, defaultBeginOfWork);
            model.Sunday = CreateWorkday(false, defaultBeginOfWork);
            model.HoursPerWeek = Days(model).Sum(day => day.EstimatedWorkTime);
            return model;
        }

        public void DeleteWorkModel(ITellaLinConnection connection, Guid workModelId)
        {
            using (ObjectMapper mapper = CreateMapper(connection))
                mapper.Delete(typeof(WorkModelStub), new { Id = workModelId });
        }

        /// <summary>A new model (new ids) with the days and rules of the given one.</summary>
        public IWorkModel CopyWorkModel(IWorkModel model)
        {
            IWorkModel copy = model.Clone<WorkModelStub, IWorkModel>();
            copy.Id = Guid.NewGuid();
            copy.IsNew = true;
            copy.Monday = CopyDay(model.Monday);
            copy.Tuesday = CopyDay(model.Tuesday);
            copy.Wednesday = CopyDay(model.Wednesday);
            copy.Thursday = CopyDay(model.Thursday);
            copy.Friday = CopyDay(model.Friday);
            copy.Saturday = CopyDay(model.Saturday);
            copy.Sunday = CopyDay(model.Sunday);
            return copy;
        }

        private static IWorkday CopyDay(IWorkday day)
        {
            WorkdayStub copy = day.Clone<WorkdayStub, IWorkday>();
            if (copy != null)
            {
                copy.Id = Guid.NewGuid();
                copy.IsNew = true;
            }
            return copy;
        }

        private static IWorkday CreateWorkday(bool hasToWork, TimeSpan beginOfWork)
        {
            DateTime begin = DateTime.MinValue.Add(beginOfWork);
            return new WorkdayStub
                {
                    HasToWork = hasToWork,
                    WorkTime = WORK_TIME,
                    BeginOfWork = begin,
                    EndOfWork = begin.AddHours(WORK_TIME),
                    IsBreakDefined = true,
                    BreakTime = BREAK_TIME,
                    ForceBreakAbove = FORCE_BREAK_ABOVE,
                    IsExtendedBreakDefined = true,
                    ExtendedBreakTime = EXTENDED_BREAK_TIME,
                    ForceExtendedBreakAbove = FORCE_EXTENDED_BREAK_ABOVE
                };
        }

        /// <summary>The latest of the user's models valid at the date, else his default model, else a default one.</summary>
        private IWorkModel SelectModel(IUser user, DateTime date)
        {
            if (user == null)
                return null;
            IWorkModel model = (user.WorkModels ?? new List<IWorkModel>())
                .Where(m => m != null && m.ValidSince.Date <= date.Date)
                .OrderByDescending(m => m.ValidSince).FirstOrDefault();
            return model ?? user.DefaultWorkModel ?? CreateWorkModel(DateTime.MinValue, user.DefaultBeginOfWork.TimeOfDay);
        }

        private static IWorkday SelectDay(IWorkModel model, DateTime date)
        {
            return model == null ? null : Days(model)[((int)date.DayOfWeek + 6) % 7];
        }

        /// <summary>The days of the model from Monday to Sunday.</summary>
        private static IWorkday[] Days(IWorkModel model)
        {
            return new[] { model.Monday, model.Tuesday, model.Wednesday, model.Thursday, model.Friday, model.Saturday, model.Sunday };
        }
    }
}
