/*
 * Stand-in for the cloud sync service (TpCloudSyncService) that Synchronize calls: the real server is not
 * in this repository. It serves the operations of Synchronize's client contract (TpCloudSyncService.ITpSyncService)
 * on basicHttp at http://127.0.0.1:<CloudSyncServicePort>/TpCloudSyncService. It keeps what is pushed, in memory,
 * under an access code that it hands out with the sender's e-mail address, gives it back on pull to that address
 * and code, refuses a wrong code or address with a TpSyncFault, and forgets a ticket once it is marked as processed
 * or has expired.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.ServiceModel;
using TellaLin.Synchronize.TpCloudSyncService;

namespace TellaLin.Synchronize.TpCloudSyncServer
{
    /// <summary>The server side of Synchronize's TpCloudSyncService.ITpSyncService (same name, namespace and actions).</summary>
    [ServiceContract(Name = "ITpSyncService", Namespace = "http://tempuri.org/")]
    public interface ICloudSyncService
    {
        [OperationContract]
        TpSyncFault MarkAsProcessed(string accessCode);

        [OperationContract]
        SyncTicketDto PushTimeEntries(out TpSyncFault fault, string culture, string emailAdress, string sender, string client, List<TimeEntryDto> timeEntries, List<ProjectDto> referencedProjects, List<TaskDto> referencedCommonTasks);

        [OperationContract]
        TpSyncFault PullTimeEntries(out List<TimeEntryDto> timeEntries, out List<ProjectDto> referencedProjects, out List<TaskDto> referencedCommonTasks, string accessCode, string emailAdress);

        [OperationContract]
        SyncTicketDto PushProjects(out TpSyncFault fault, string culture, string emailAdress, string sender, string client, List<ProjectDto> projects, List<TaskDto> commonTasks);

        [OperationContract]
        TpSyncFault PullProjects(out List<ProjectDto> projects, out List<TaskDto> commonTasks, string accessCode, string emailAdress);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class CloudSyncService : ICloudSyncService
    {
        /// <summary>How long a pushed ticket waits for its receiver.</summary>
        public static readonly TimeSpan TicketLifetime = TimeSpan.FromDays(14);

        private const string CodeLetters = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";

        private class Ticket
        {
            public string EmailAddress;
            public bool HoldsTimeEntries;
            public DateTime ExpirationDate;
            public List<TimeEntryDto> TimeEntries;
            public List<ProjectDto> Projects;
            public List<TaskDto> CommonTasks;
        }

        private readonly Dictionary<string, Ticket> tickets = new Dictionary<string, Ticket>(StringComparer.OrdinalIgnoreCase);
        private readonly Random random = new Random();

        public SyncTicketDto PushTimeEntries(out TpSyncFault fault, string culture, string emailAdress, string sender, string client, List<TimeEntryDto> timeEntries, List<ProjectDto> referencedProjects, List<TaskDto> referencedCommonTasks)
        {
            return Push(out fault, emailAdress, true, timeEntries, referencedProjects, referencedCommonTasks);
        }

        public SyncTicketDto PushProjects(out TpSyncFault fault, string culture, string emailAdress, string sender, string client, List<ProjectDto> projects, List<TaskDto> commonTasks)
        {
            return Push(out fault, emailAdress, false, null, projects, commonTasks);
        }

        public TpSyncFault PullTimeEntries(out List<TimeEntryDto> timeEntries, out List<ProjectDto> referencedProjects, out List<TaskDto> referencedCommonTasks, string accessCode, string emailAdress)
        {
            Ticket ticket;
            TpSyncFault fault = Find(accessCode, emailAdress, true, out ticket);
            timeEntries = fault == null ? ticket.TimeEntries : null;
            referencedProjects = fault == null ? ticket.Projects : null;
            referencedCommonTasks = fault == null ? ticket.CommonTasks : null;
            return fault;
        }

        public TpSyncFault PullProjects(out List<ProjectDto> projects, out List<TaskDto> commonTasks, string accessCode, string emailAdress)
        {
            Ticket ticket;
            TpSyncFault fault = Find(accessCode, emailAdress, false, out ticket);
            projects = fault == null ? ticket.Projects : null;
            commonTasks = fault == null ? ticket.CommonTasks : null;
            return fault;
        }

        public TpSyncFault MarkAsProcessed(string accessCode)
        {
            lock (tickets)
            {
                Ticket ticket;
                TpSyncFault fault = Find(accessCode, null, null, out ticket);
                if (fault == null)
                {
                    tickets.Remove(accessCode);
                }
                return fault;
            }
        }

        private SyncTicketDto Push(out TpSyncFault fault, string emailAdress, bool holdsTimeEntries, List<TimeEntryDto> timeEntries, List<ProjectDto> projects, List<TaskDto> commonTasks)
        {
            if (string.IsNullOrEmpty(emailAdress) || (holdsTimeEntries ? timeEntries == null || timeEntries.Count == 0 : projects == null || projects.Count == 0))
            {
                fault = new TpSyncFault { Reason = TpSyncFaultReason.NoData, Message = "There is nothing to send, or no e-mail address to send it to." };
                return null;
            }

            var ticket = new Ticket
            {
                EmailAddress = emailAdress,
                HoldsTimeEntries = holdsTimeEntries,
                ExpirationDate = DateTime.Now.Add(TicketLifetime),
                TimeEntries = timeEntries ?? new List<TimeEntryDto>(),
                Projects = projects ?? new List<ProjectDto>(),
                CommonTasks = commonTasks ?? new List<TaskDto>()
            };

            string accessCode;
            lock (tickets)
            {
                do
                {
                    var letters = new char[6];
                    for (int i = 0; i < letters.Length; i++)
                    {
                        letters[i] = CodeLetters[random.Next(CodeLetters.Length)];
                    }
                    accessCode = new string(letters);
                }
                while (tickets.ContainsKey(accessCode));
                tickets.Add(accessCode, ticket);
            }

            Console.WriteLine("{0:u} {1} for {2}: {3} time entries, {4} projects, {5} common tasks", DateTime.Now, accessCode, emailAdress, ticket.TimeEntries.Count, ticket.Projects.Count, ticket.CommonTasks.Count);
            fault = null;
            return new SyncTicketDto { AccessCode = accessCode, ExpirationDate = ticket.ExpirationDate };
        }

        /// <summary>The ticket of that code, if it is for that address (when given) and kind (when given) and has not expired.</summary>
        private TpSyncFault Find(string accessCode, string emailAdress, bool? holdsTimeEntries, out Ticket ticket)
        {
            lock (tickets)
            {
                if (accessCode == null || !tickets.TryGetValue(accessCode, out ticket)
                    || (emailAdress != null && !string.Equals(ticket.EmailAddress, emailAdress, StringComparison.OrdinalIgnoreCase))
                    || (holdsTimeEntries.HasValue && ticket.HoldsTimeEntries != holdsTimeEntries.Value))
                {
                    ticket = null;
                    return new TpSyncFault { Reason = TpSyncFaultReason.UnknownAccessCode, Message = "The access code is unknown for this e-mail address." };
                }

                if (ticket.ExpirationDate < DateTime.Now)
                {
                    tickets.Remove(accessCode);
                    ticket = null;
                    return new TpSyncFault { Reason = TpSyncFaultReason.TicketExpired, Message = "The access code has expired." };
                }
                return null;
            }
        }
    }

    public static class Program
    {
        /// <summary>The service's address on this machine, on the port of the CloudSyncServicePort setting.</summary>
        public static Uri Address
        {
            get { return new Uri("http://127.0.0.1:" + int.Parse(ConfigurationManager.AppSettings["CloudSyncServicePort"]) + "/TpCloudSyncService"); }
        }

        /// <summary>Serves until Enter is pressed or standard input ends.</summary>
        public static void Main()
        {
            var host = new ServiceHost(typeof(CloudSyncService));
            host.AddServiceEndpoint(typeof(ICloudSyncService), new BasicHttpBinding(), Address);
            host.Open();
            Console.WriteLine("TpCloudSyncServer at {0}; Enter stops it.", Address);
            Console.ReadLine();
            host.Close();
        }
    }
}
