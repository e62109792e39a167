/*
 * Saves, loads, searches and deletes report filters through an ObjectMapper opened for each call
 * on the given connection. Writes and deletes go through CheckRights, which throws for a public
 * filter unless the current thread's principal is in the Admin role. Saving checks both the
 * incoming filter and the row already stored under its id, so a non-administrator can neither make
 * a filter public nor change one that already is. Update and batch calls all funnel into
 * SaveTimeEntryFilter and DeleteTimeEntryFilter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using PrilaVia.Data;
using PrilaVia.Utils;
using TellaLin.Dao;
using TellaLin.Dao.Core;
using TellaLin.Dao.TimeEntries;
using TellaLin.Dao.Users;
using TellaLin.Interfaces.TimeEntryFilterService;

namespace TellaLin.Business
{
    /// <summary>
    /// Saved report filters. A filter is private to the user who saved it unless it is public or shared with the
    /// group; only administrators may make, change or delete public ones.
    /// </summary>
    public class TimeEntryFilterService : BusinessServiceBase, ITimeEntryFilterService
    {
        public ITimeEntryFilter SaveTimeEntryFilter(ITellaLinConnection connection, ITimeEntryFilter timeEntryFilter)
        {
            // Checking the incoming filter stops a non-administrator from saving a filter as
            // public.
            CheckRights(timeEntryFilter);
            using (ObjectMapper mapper = CreateMapper(connection))
            {
                // The stored copy is checked too, so a public filter can't be made private by
                // saving it under another confidentiality; a new id loads null, which CheckRights
                // lets pass.
                CheckRights(Load(mapper, timeEntryFilter.Id));
                Audit(timeEntryFilter);
                // The clone is what gets stored and returned; the caller's object is only marked
                // as no longer new.
                TimeEntryFilterStub stub = timeEntryFilter.Clone<TimeEntryFilterStub, ITimeEntryFilter>();
                mapper.Save(stub);
                timeEntryFilter.IsNew = false;
                return stub;
            }
        }

        /// <summary>Public filters are the administrators' to change.</summary>
        private static void CheckRights(ITimeEntryFilter filter)
        {
            // A null filter passes, and private or group filters need no role.
            if (filter != null && filter.Confidentiality == Confidentiality.Public && !Thread.CurrentPrincipal.IsInRole(UserRights.Admin.ToString()))
                throw new NeedAdminRightsToChangePublicTimeEntrySearchException();
        }

        private static TimeEntryFilterStub Load(ObjectMapper mapper, Guid id)
        {
            // Null when no stored filter has the id.
            return mapper.Select(typeof(TimeEntryFilterStub), new { Id = id }).Cast<TimeEntryFilterStub>().FirstOrDefault();
        }

        public ITimeEntryFilter LoadTimeEntryFilter(ITellaLinConnection connection, Guid timeEntrySearchId)
        {
            using (ObjectMapper mapper = CreateMapper(connection))
                return Load(mapper, timeEntrySearchId);
        }

        /// <summary>The filters the user saved and those shared with everybody, of the confidentiality asked for (any where not set).</summary>
        public List<ITimeEntryFilter> SearchTimeEntryFilters(ITellaLinConnection connection, ITimeEntryFilterSearch searchFilterCriteria)
        {
            ITimeEntryFilterSearch search = searchFilterCriteria;
            // All rows are loaded and filtered in memory. An empty UserId returns every filter;
            // otherwise the user's own plus all public and group ones. NotSet confidentiality
            // applies no second restriction. Results are sorted by report title.
            using (ObjectMapper mapper = CreateMapper(connection))
                return mapper.Select(typeof(TimeEntryFilterStub), null).Cast<ITimeEntryFilter>()
                    .Where(f => search.UserId == Guid.Empty || f.CreatedBy == search.UserId
                                || f.Confidentiality == Confidentiality.Public || f.Confidentiality == Confidentiality.Group)
                    .Where(f => search.Confidentiality == Confidentiality.NotSet || f.Confidentiality == search.Confidentiality)
                    .OrderBy(f => f.ReportTitle).ToList();
        }

        public void DeleteTimeEntryFilter(ITellaLinConnection connection, Guid filterId)
        {
            using (ObjectMapper mapper = CreateMapper(connection))
            {
                CheckRights(Load(mapper, filterId));
                mapper.Delete(typeof(TimeEntryFilterStub), new { Id = filterId });
            }
        }

        public ITimeEntryFilter UpdateTimeEntryFilter(ITellaLinConnection connection, ITimeEntryFilter filter)
        {
            return SaveTimeEntryFilter(connection, filter);
        }

        public void BatchFilterUpdate(ITellaLinConnection connection, List<ITimeEntryFilter> toUpdate, List<Guid> toDelete)
        {
            // Null lists count as empty; all saves run before the deletes, one call per item, so
            // the first exception stops the rest of the batch.
            foreach (ITimeEntryFilter filter in toUpdate ?? new List<ITimeEntryFilter>())
                SaveTimeEntryFilter(connection, filter);
            foreach (Guid id in toDelete ?? new List<Guid>())
                DeleteTimeEntryFilter(connection, id);
        }
    }
}
