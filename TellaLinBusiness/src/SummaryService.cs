/*
 * Builds per-day and per-month time summaries of a user from non-virtual time entries, work-day
 * models and public holidays, and stores one SummaryStub per user and month. Days works out each
 * day's figures. CreateSummary adds the days up for a month and carries totals from the latest
 * stored summary of an earlier month, so earlier months must be stored first for the carried
 * totals to be current. Calculate, CalculateSummary, SearchSummaries and SetSummaryLocking
 * recompute and store months and leave locked ones as stored. SaveSummary, DeleteSummary and the
 * locking methods work on the stored rows directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrilaVia.Data;
using PrilaVia.Model.PublicHolidays;
using PrilaVia.Utils;
using TellaLin.Dao;
using TellaLin.Dao.TimeEntries;
using TellaLin.Dao.Users;
using TellaLin.Interfaces.SummaryService;
using TellaLin.Utils;

namespace TellaLin.Business
{
    /// <summary>
    /// Daily and monthly summaries of a user's time entries against the work model and public holidays.
    /// All figures are hours, except the *AsDays ones. A day's overtime is its work, leave, sickness and
    /// charged driving time (ChargingJourneyTime per cent of it) less the estimated work time, which is
    /// none on a public holiday. A month's totals carry over from the latest stored summary before it
    /// (or from the user's starting values). Stored summaries of locked months are never recalculated.
    /// </summary>
    public class SummaryService : BusinessServiceBase, ISummaryService
    {
        public IDailyBasedSummary LoadDailySummary(ITellaLinConnection connection, Guid userId, DateTime date)
        {
            // The time of day is dropped, so the range is a single day and the list has exactly
            // one element.
            return LoadDailySummary(connection, userId, date.Date, date.Date)[0];
        }

        public List<IDailyBasedSummary> LoadDailySummary(ITellaLinConnection connection, Guid userId, DateTime fromDate, DateTime toDate)
        {
            IUser user = Factory.UserService.LoadUser(connection, userId);
            // Entries holds all of the user's non-virtual entries, and Days picks out each day's
            // entries by logon date.
            return Days(connection, user, fromDate.Date, toDate.Date, Entries(connection, userId)).Cast<IDailyBasedSummary>().ToList();
        }

        /// <summary>
        /// Calculates the month without storing it. Month figures sum every day of the month, while
        /// the *UntilDate figures stop at today, so a current month also shows its progress so far.
        /// </summary>
        public ISummary CreateSummary(ITellaLinConnection connection, Guid userId, int month, int year)
        {
            IUser user = Factory.UserService.LoadUser(connection, userId);
            DateTime first = new DateTime(year, month, 1);
            // An entry belongs to the month of its logon time.
            List<ITimeEntry> entries = Entries(connection, userId).Where(e => TimeHelper.FirstDateInMonth(e.LogonTime) == first).ToList();
            List<DailyBasedSummaryStub> days = Days(connection, user, first, TimeHelper.LastDateInMonth(first), entries);
            List<DailyBasedSummaryStub> untilToday = days.Where(day => day.Date <= DateTime.Today).ToList();
            Guid countryId, districtId;
            // Uses the country and district of a locked stored summary for this month when there
            // is one, otherwise the user's defaults.
            GetCountryInformation(connection, userId, first, out countryId, out districtId);

            // Settings such as the cut mode, maximum and payment come from the user's defaults
            // each time a month is calculated.
            SummaryStub summary = new SummaryStub
                {
                    UserId = userId,
                    Month = month,
                    Year = year,
                    CountryId = countryId,
                    DistrictId = districtId,
                    AnnualVacation = user.DefaultAnnualVacation,
                    MaximumOvertime = user.DefaultMaximumOvertime,
                    RemainingLeaveAsDays = user.DefaultRemainingLeaveAsDays,
                    ChargingJourneyTime = user.DefaultChargingJourneyTime,
                    OvertimeCutMode = user.DefaultOvertimeCutMode,
                    IsOvertimeCut = user.DefaultIsOvertimeCut,
                    IsOvertimePaid = user.DefaultIsOvertimePaid,
                    EstimatedWorktime = days.Sum(day => day.EstimatedWorktime),
                    Worktime = days.Sum(day => day.Worktime),
                    Breaktime = days.Sum(day => day.Breaktime),
                    Leave = days.Sum(day => day.Leave),
                    Sick = days.Sum(day => day.Sick),
                    TakenOvertime = days.Sum(day => day.TakenOvertime),
                    Overtime = days.Sum(day => day.Overtime),
                    Drivetime = Hours(entries, TimeEntryType.DrivingTime),
                    LeaveAsDays = entries.Sum(e => e.LeaveAsDays),
                    SickAsDays = entries.Sum(e => e.SickAsDays),
                    EstimatedWorktimeUntilDate = untilToday.Sum(day => day.EstimatedWorktime),
                    WorktimeUntilDate = untilToday.Sum(day => day.Worktime),
                    OvertimeUntilDate = untilToday.Sum(day => day.Overtime)
                };

            // Stored is ordered by date, so this is the latest stored summary before this month.
            // Gaps are allowed: a stored January carries into April when February and March have
            // no summaries.
            SummaryStub previous = Stored(connection, userId).LastOrDefault(s => s.Date < first);
            bool sameYear = previous != null && previous.Year == year;
            // Without any earlier summary, the user's PreviousOvertime is the starting balance.
            double previousTotal = previous != null ? previous.TotalOvertime : user.PreviousOvertime;

            double carried = summary.Overtime;
            // A monthly cut caps only this month's overtime; for example, 12 h with a 10 h maximum
            // carries 10. When overtime is paid, all positive carried hours are paid, so 10 is
            // paid and 0 carries, while a month of -3 pays 0 and carries -3.
            if (summary.IsOvertimeCut && summary.OvertimeCutMode == OvertimeCutMode.Monthly)
                carried = Math.Min(carried, summary.MaximumOvertime);
            if (summary.IsOvertimePaid)
            {
                summary.PaidOvertime = Math.Max(carried, 0);
                carried -= summary.PaidOvertime;
            }
            summary.TotalOvertime = previousTotal + carried;
            // A cumulative cut caps the running total instead; for example, a previous 8 plus 5
            // with a 10 h maximum gives 10.
            if (summary.IsOvertimeCut && summary.OvertimeCutMode == OvertimeCutMode.Cumulative)
                summary.TotalOvertime = Math.Min(summary.TotalOvertime, summary.MaximumOvertime);
            // The until-today total adds this month's raw overtime so far, with no cut or payment
            // applied.
            summary.TotalOvertimeUntilDate = previousTotal + summary.OvertimeUntilDate;

            // Leave days start again from zero when the previous summary is in another year.
            summary.LeaveAsDaysInYear = (sameYear ? previous.LeaveAsDaysInYear : 0) + summary.LeaveAsDays;
            // The first summary starts from the user's default remaining leave. Later summaries
            // carry the remainder and add AnnualVacation when the previous summary is in an
            // earlier year; for example, December with 3 days left, 30 days annual leave and 2
            // days taken in January gives 31.
            summary.RemainingLeaveAsDaysInYear = (previous == null ? user.DefaultRemainingLeaveAsDays
                                                      : previous.RemainingLeaveAsDaysInYear + (sameYear ? 0 : summary.AnnualVacation))
                                                 - summary.LeaveAsDays;
            // Sick days start from the user's PreviousSickdays for the first summary, start again
            // at zero in a new year, and otherwise carry on.
            summary.SickAsDaysInYear = (previous == null ? user.PreviousSickdays : sameYear ? previous.SickAsDaysInYear : 0) + summary.SickAsDays;
            return summary;
        }

        /// <summary>The stored summary of the month, or null.</summary>
        public ISummary LoadSummary(ITellaLinConnection connection, Guid userId, int month, int year)
        {
            return Stored(connection, userId, new DateTime(year, month, 1));
        }

        /// <summary>Calculates and stores the month, then the stored months after it, whose totals build on it.</summary>
        public void CalculateSummary(ITellaLinConnection connection, Guid userId, int month, int year)
        {
            DateTime first = new DateTime(year, month, 1);
            // Later stored months are recomputed in date order, each reading the one stored just
            // before it, so changes flow forward. Only months that already have a stored summary
            // are redone, and locked ones are skipped.
            Calculate(connection, userId, first);
            foreach (SummaryStub later in Stored(connection, userId).Where(s => s.Date > first && !s.Locked))
                Calculate(connection, userId, later.Date);
        }

        public SummaryResult SaveSummary(ITellaLinConnection connection, ISummary current)
        {
            SummaryStub stored = Stored(connection, current.UserId, current.Date);
            // The exception is raised only when both the stored row and the incoming summary are
            // locked.
            if (stored != null && stored.Locked && current.Locked)
                throw new TriedToChangeLockedSummaryException(current.Date);
            // A SummaryStub is stored as it is; any other ISummary is cloned into one.
            SummaryStub summary = current as SummaryStub ?? current.Clone<SummaryStub, ISummary>();
            Save(connection, summary);

            List<ITimeEntry> entries = Entries(connection, current.UserId);
            // The result only classifies the month and the row is stored in every case: a month
            // after the current one is Forecast, and one before the month of the user's first
            // entry is Backcast.
            if (summary.Date > TimeHelper.FirstDateInMonth(DateTime.Today))
                return SummaryResult.Forecast;
            if (entries.Count > 0 && summary.Date < TimeHelper.FirstDateInMonth(entries.Min(e => e.LogonTime)))
                return SummaryResult.Backcast;
            return SummaryResult.Ok;
        }

        public void DeleteSummary(ITellaLinConnection connection, Guid userId, int month, int year)
        {
            DateTime first = new DateTime(year, month, 1);
            SummaryStub stored = Stored(connection, userId, first);
            // Nothing happens for a month with no stored summary, and a locked one is refused.
            if (stored == null)
                return;
            if (stored.Locked)
                throw new TriedToChangeLockedSummaryException(first);
            using (ObjectMapper mapper = CreateMapper(connection))
                mapper.Delete(typeof(SummaryStub), new { Id = stored.Id });
        }

        /// <summary>
        /// The country and district of a locked month's summary, otherwise the user's defaults;
        /// the country is the one the district belongs to.
        /// </summary>
        public void GetCountryInformation(ITellaLinConnection connection, Guid userId, DateTime currentDate, out Guid country, out Guid district)
        {
            SummaryStub stored = Stored(connection, userId, TimeHelper.FirstDateInMonth(currentDate));
            if (stored != null && stored.Locked)
            {
                country = stored.CountryId;
                district = stored.DistrictId;
                return;
            }
            IUser user = Factory.UserService.LoadUser(connection, userId);
            // district is an out parameter, which a lambda can't capture, so the local districtId
            // copy is used in the lookup below. With no user, both ids are Guid.Empty.
            Guid districtId = district = user != null ? user.DefaultDistrictId : Guid.Empty;
            country = user != null ? user.DefaultCountryId : Guid.Empty;
            ICountry owner = Factory.HolidayService.GetCountryCollection(connection)
                .FirstOrDefault(item => item.Districts.Any(d => d.Id == districtId));
            // The country that owns the district replaces the user's default country; when no
            // country has that district, the default stays.
            if (owner != null)
                country = owner.Id;
        }

        /// <summary>Deletes the summaries of the months after the current one; returns the first of them, or null.</summary>
        public DateTime? DeleteForecastSummaries(ITellaLinConnection connection, Guid userId)
        {
            // Stored is sorted by date, so forecasts[0] is the earliest month deleted.
            List<SummaryStub> forecasts = Stored(connection, userId).Where(s => s.Date > TimeHelper.FirstDateInMonth(DateTime.Today)).ToList();
            using (ObjectMapper mapper = CreateMapper(connection))
                foreach (SummaryStub forecast in forecasts)
                    mapper.Delete(typeof(SummaryStub), new { Id = forecast.Id });
            return forecasts.Count == 0 ? (DateTime?)null : forecasts[0].Date;
        }

        /// <summary>The months from the user's first to the last time entry; lockedUpTo is the end of the last locked month.</summary>
        public List<DateTime> GetSummaryLocking(ITellaLinConnection connection, Guid userId, out DateTime? lockedUpTo)
        {
            // The latest locked month by date decides lockedUpTo, even when earlier months are
            // unlocked.
            SummaryStub lastLocked = Stored(connection, userId).LastOrDefault(s => s.Locked);
            lockedUpTo = lastLocked == null ? (DateTime?)null : TimeHelper.LastDateInMonth(lastLocked.Date);
            return EntryMonths(connection, userId);
        }

        /// <summary>Locks the months up to lockUpTo (calculating them first) and unlocks those after; DateTime.MinValue unlocks all.</summary>
        public void SetSummaryLocking(ITellaLinConnection connection, Guid userId, DateTime lockUpTo)
        {
            // Only months before the current one may be locked; for example, in March any lockUpTo
            // from 1 March on is refused. DateTime.MinValue passes.
            if (lockUpTo >= TimeHelper.FirstDateInMonth(DateTime.Today))
                throw new NoLockingAllowedException(lockUpTo);
            // Months with entries up to lockUpTo are calculated first, so each of them has a
            // stored row with fresh totals before it is locked; months already locked stay as
            // stored.
            foreach (DateTime month in EntryMonths(connection, userId).Where(m => m <= lockUpTo))
                Calculate(connection, userId, month);
            // Stored is read again after calculating, so newly stored months are included, and
            // only rows whose lock state changes are saved.
            foreach (SummaryStub summary in Stored(connection, userId))
            {
                // A summary's Date is the first day of its month, so any lockUpTo within a month
                // locks that month.
                bool locked = summary.Date <= lockUpTo;
                if (summary.Locked == locked)
                    continue;
                summary.Locked = locked;
                Save(connection, summary);
            }
        }

        public bool IsSummaryLocked(ITellaLinConnection connection, Guid userId, int month, int year)
        {
            SummaryStub stored = Stored(connection, userId, new DateTime(year, month, 1));
            return stored != null && stored.Locked;
        }

        /// <summary>The (recalculated) summaries of the months in which the chosen users have time entries, by user and month.</summary>
        public List<ISummary> SearchSummaries(ITellaLinConnection connection, ISummarySearch searchCriteria)
        {
            // All bounds are first days of months and are compared with each entry's month; for
            // example, in May, CurrentYear runs January to December and Last3Month runs March to
            // May.
            DateTime month = TimeHelper.FirstDateInMonth(DateTime.Today);
            DateTime from, to;
            switch (searchCriteria.TimeFrameFiltering)
            {
                case TimeFrameFiltering.AllEntries:
                    from = DateTime.MinValue;
                    to = DateTime.MaxValue;
                    break;
                case TimeFrameFiltering.CurrentMonth:
                    from = to = month;
                    break;
                case TimeFrameFiltering.CurrentYear:
                    from = month.AddMonths(1 - month.Month);
                    to = from.AddMonths(11);
                    break;
                case TimeFrameFiltering.PreviousMonth:
                    from = to = month.AddMonths(-1);
                    break;
                case TimeFrameFiltering.PreviousYear:
                    from = month.AddMonths(1 - month.Month).AddYears(-1);
                    to = from.AddMonths(11);
                    break;
                case TimeFrameFiltering.Last3Month:
                    from = month.AddMonths(-2);
                    to = month;
                    break;
                case TimeFrameFiltering.Last6Month:
                    from = month.AddMonths(-5);
                    to = month;
                    break;
                default:
                    // A custom range is widened to whole months.
                    from = TimeHelper.FirstDateInMonth(searchCriteria.StartReporting);
                    to = TimeHelper.FirstDateInMonth(searchCriteria.EndReporting);
                    break;
            }

            List<ITimeEntry> entries;
            using (ObjectMapper mapper = CreateMapper(connection))
                entries = mapper.Select(typeof(TimeEntryStub), null).Cast<ITimeEntry>().ToList();
            HashSet<Guid> users = null;
            // CurrentUser uses the application identity, or Guid.Empty when there is none. AllUser
            // applies no filter, and any other mode uses FilterUsers, an empty set when that is
            // null.
            if (searchCriteria.UserFiltering == UserFiltering.CurrentUser)
                users = new HashSet<Guid> { ApplicationHelper.Identity ?? Guid.Empty };
            else if (searchCriteria.UserFiltering != UserFiltering.AllUser)
                users = new HashSet<Guid>(searchCriteria.FilterUsers ?? new List<Guid>());

            List<ISummary> result = new List<ISummary>();
            // Each distinct user and month with an entry is recalculated and stored in
            // user-then-month order, so a user's earlier months are stored before later months
            // read them as carry-over. Months without entries are not listed.
            foreach (var key in entries.Where(e => !e.IsVirtual && (users == null || users.Contains(e.UserId)))
                .Select(e => new { e.UserId, Month = TimeHelper.FirstDateInMonth(e.LogonTime) })
                .Where(k => k.Month >= from && k.Month <= to).Distinct()
                .OrderBy(k => k.UserId).ThenBy(k => k.Month))
            {
                result.Add(Calculate(connection, key.UserId, key.Month));
            }
            return result;
        }

        /// <summary>Calculates and stores the month, unless it is locked; returns the stored summary.</summary>
        private SummaryStub Calculate(ITellaLinConnection connection, Guid userId, DateTime first)
        {
            SummaryStub stored = Stored(connection, userId, first);
            // A locked row is returned as stored, without being recalculated.
            if (stored != null && stored.Locked)
                return stored;
            SummaryStub summary = (SummaryStub)CreateSummary(connection, userId, first.Month, first.Year);
            Save(connection, summary);
            return summary;
        }

        /// <summary>Stores the summary as the only one of its user and month.</summary>
        private static void Save(ITellaLinConnection connection, SummaryStub summary)
        {
            summary.ResetLockingChange();
            using (ObjectMapper mapper = CreateMapper(connection))
            {
                // Deleting by user, month and year first leaves at most one row per month,
                // whatever the summary's Id.
                mapper.Delete(typeof(SummaryStub), new { summary.UserId, summary.Month, summary.Year });
                mapper.Save(summary);
            }
        }

        private static SummaryStub Stored(ITellaLinConnection connection, Guid userId, DateTime first)
        {
            // Matches on Date, the first day of the month.
            return Stored(connection, userId).FirstOrDefault(s => s.Date == first);
        }

        /// <summary>The stored summaries of the user, by month.</summary>
        private static List<SummaryStub> Stored(ITellaLinConnection connection, Guid userId)
        {
            using (ObjectMapper mapper = CreateMapper(connection))
            {
                // Sorted by Date ascending; the previous-month, forecast and last-locked lookups
                // rely on this order.
                List<SummaryStub> result = mapper.Select(typeof(SummaryStub), new { UserId = userId }).Cast<SummaryStub>().OrderBy(s => s.Date).ToList();
                result.ForEach(s => s.ResetLockingChange());
                return result;
            }
        }

        private static List<ITimeEntry> Entries(ITellaLinConnection connection, Guid userId)
        {
            using (ObjectMapper mapper = CreateMapper(connection))
                return mapper.Select(typeof(TimeEntryStub), new { UserId = userId }).Cast<ITimeEntry>().Where(e => !e.IsVirtual).ToList();
        }

        /// <summary>Every month from the user's first to the last time entry.</summary>
        private static List<DateTime> EntryMonths(ITellaLinConnection connection, Guid userId)
        {
            List<ITimeEntry> entries = Entries(connection, userId);
            List<DateTime> months = new List<DateTime>();
            if (entries.Count == 0)
                return months;
            // Months without entries that lie between the first and last entry are included; for
            // example, entries in January and April give January to April.
            DateTime last = TimeHelper.FirstDateInMonth(entries.Max(e => e.LogonTime));
            for (DateTime month = TimeHelper.FirstDateInMonth(entries.Min(e => e.LogonTime)); month <= last; month = month.AddMonths(1))
                months.Add(month);
            return months;
        }

        /// <summary>Net hours (duration less break) of the entries of a kind.</summary>
        private static double Hours(IEnumerable<ITimeEntry> entries, TimeEntryType usage)
        {
            // Gives the net hours of the entries of that kind, which is 0 when there are none.
            return entries.Where(e => e.Usage == usage).Sum(e => e.Duration100 - e.BreakTime100);
        }

        private List<DailyBasedSummaryStub> Days(ITellaLinConnection connection, IUser user, DateTime from, DateTime to, List<ITimeEntry> entries)
        {
            // Work-day models for the range are fetched in one call; days missing from the map are
            // fetched one at a time below.
            Dictionary<DateTime, IWorkday> workdays = Factory.WorkModelService.GetWorkDayModels(connection, user.Id, from, to);
            HashSet<DateTime> holidays = new HashSet<DateTime>();
            // Holidays are gathered month by month because country and district can differ per
            // month, since a locked month keeps its own.
            for (DateTime month = TimeHelper.FirstDateInMonth(from); month <= to; month = month.AddMonths(1))
            {
                IHolidaySearch search = new HolidaySearchStub { StartRange = month, EndRange = TimeHelper.LastDateInMonth(month) };
                Guid countryId, districtId;
                GetCountryInformation(connection, user.Id, month, out countryId, out districtId);
                search.CountryId = countryId;
                search.DistrictId = districtId;
                holidays.UnionWith(Factory.HolidayService.SearchHolidays(connection, search).Select(e => e.LogonTime.Date));
            }

            List<DailyBasedSummaryStub> days = new List<DailyBasedSummaryStub>();
            // Produces one element per calendar day with both ends included; a range where from is
            // after to gives none.
            for (DateTime date = from; date <= to; date = date.AddDays(1))
            {
                DateTime day = date;
                List<ITimeEntry> dayEntries = entries.Where(e => e.LogonTime.Date == day).ToList();
                IWorkday workday;
                if (!workdays.TryGetValue(day, out workday))
                    workday = Factory.WorkModelService.GetWorkDayModel(connection, user.Id, day);
                // A day counts as a holiday when the calendar lists it or any entry is flagged as
                // a bank holiday; nothing is expected then, so all time booked counts as overtime.
                bool holiday = holidays.Contains(day) || dayEntries.Any(e => e.IsBankHoliday);
                DailyBasedSummaryStub summary = new DailyBasedSummaryStub
                    {
                        UserId = user.Id,
                        Date = day,
                        EstimatedWorktime = holiday || workday == null ? 0 : workday.EstimatedWorkTime,
                        Worktime = Hours(dayEntries, TimeEntryType.WorkTime),
                        Leave = Hours(dayEntries, TimeEntryType.Leave),
                        Sick = Hours(dayEntries, TimeEntryType.Sickness),
                        TakenOvertime = Hours(dayEntries, TimeEntryType.TakeOvertime),
                        Breaktime = dayEntries.Sum(e => e.BreakTime100)
                    };
                // The charge rate comes from the user's default. For example, 6 h work, 1 h sick,
                // 8 h expected and 2 h driving at 50 per cent give 6 + 1 - 8 + 1 = 0;
                // TakenOvertime does not enter this sum.
                summary.Overtime = summary.Worktime + summary.Leave + summary.Sick - summary.EstimatedWorktime
                                   + Hours(dayEntries, TimeEntryType.DrivingTime) * user.DefaultChargingJourneyTime / 100;
                days.Add(summary);
            }
            return days;
        }
    }
}
