/*
 * Runs a command-line time-recording client against the default database connection. The
 * constructor registers argument handlers and commands with the CommandLine base, and Main either
 * prints help or hands the arguments to the base parser. Argument handlers only store raw strings
 * in fields. Each command first calls ValidateConnection, which turns those strings into loaded
 * users, a project and a task and sets up the principal and identity. The command then calls the
 * logging service for the user from GetUserId and prints a localized confirmation built from the
 * reader's strings.
 */
using System;
using PrilaVia.IO;
using TellaLin.ClientInterfaces.ConfigurationProvider;
using TellaLin.Dao.Core;
using TellaLin.Dao.Projects;
using TellaLin.Dao.TimeEntries;
using TellaLin.Dao.Users;
using TellaLin.Interfaces.Core;
using TellaLin.Interfaces.LicensingService;
using TellaLin.Interfaces.ProjectService;
using TellaLin.Interfaces.TimeEntrfyLoggingService;
using TellaLin.Interfaces.UserService;
using TellaLin.Business.Client;
using TellaLin.Utils;
using TellaLin.Xtras;
using PrilaVia.Utils;
using TellaLin.Dao;
using AraCrypt;
using PrilaVia.Windows;
using System.Threading;
using System.Windows.Forms;
using TellaLin.UIDataModel.Settings;
using TellaLin.Dao.Enums;
using TellaLin.Business;

namespace TpCommand
{
    class Program : CommandLine
    {
        /// <summary>
        /// Logon name from the principal argument; when it is absent, ValidateConnection fills it
        /// with the connection's logon name so output messages still have a name.
        /// </summary>
        private String principal = null;
        private String identity = null;
        private String password = null;
        private String projectName = null;
        /// <summary>
        /// Resolved by ValidateConnection, either from projectName or from the connection's default
        /// project.
        /// </summary>
        private IProject project = null;
        private String description = null;
        private String taskName = null;
        private ITask task = null;
        /// <summary>
        /// Loaded in ValidateConnection, either from the principal argument or from the Guid in
        /// ApplicationHelper.Principal.
        /// </summary>
        private IUser principalUser = null;
        private IUser identityUser = null;
        /// <summary>
        /// Fetched once in the constructor; every service call in this class goes through this
        /// connection.
        /// </summary>
        private readonly ITellaLinConnection connection;
        private readonly ITpClientGuiProvider clientProvider;
        private readonly IUserService userService;
        private readonly IProjectService projectService;
        private readonly ITimeEntryLoggingService loggingService;
        private readonly ILicensingService licensingService;
        /// <summary>
        /// Looks up localized strings registered under "TpCommand", keyed by this instance and a
        /// Resources member.
        /// </summary>
        private readonly ReadLocalization reader;

        /// <summary>
        /// Gets all services, then registers each key with its handler and help text; the help
        /// texts pass through Unpack so escapes stored literally in the resources become real
        /// newlines and tabs.
        /// </summary>
        private Program()
        {
            clientProvider = ClientFactory.TpClientGuiProvider;
            userService = Factory.UserService;
            projectService = Factory.ProjectService;
            loggingService = Factory.TimeEntryLoggingService;
            licensingService = Factory.GetTpClientLicensingService(TpProducts.ApplicationKey);
            reader = Localization.Singleton.GetReader("TpCommand");

            // The connection is not checked here; ValidateConnection does that, and only commands
            // that call it need a usable database.
            connection = clientProvider.GetDefaultConnection();

            // These key strings are what ShowHelp later looks up in KnownParameters, so a renamed
            // key must be renamed there too.
            AddCommand("?", ShowHelp, Unpack(reader.GetRegisteredString(this, Resources.Help_ShowHelp)));
            AddArgument("principal", SetUser, Unpack(reader.GetRegisteredString(this, Resources.Help_SetUser)));
            AddArgument("pwd", SetPassword, Unpack(reader.GetRegisteredString(this, Resources.Help_SetPassword)));
            AddArgument("identity", SetIdentity, Unpack(reader.GetRegisteredString(this, Resources.Help_SetIdentity)));
            AddArgument("project", SetProject, Unpack(reader.GetRegisteredString(this, Resources.Help_SetProject)));
            AddArgument("task", SetTask, Unpack(reader.GetRegisteredString(this, Resources.Help_SetTask)));
            AddArgument("desc", SetDescription, Unpack(reader.GetRegisteredString(this, Resources.Help_SetDescription)));

            AddCommand("start", StartTimeRecording, Unpack(reader.GetRegisteredString(this, Resources.Help_StartTimeRecording)));
            AddCommand("end", EndTimeRecording, Unpack(reader.GetRegisteredString(this, Resources.Help_EndTimeRecording)));
            AddCommand("break", StartBreakTime, Unpack(reader.GetRegisteredString(this, Resources.Help_StartBreakTime)));
            AddCommand("commit", CommitWork, Unpack(reader.GetRegisteredString(this, Resources.Help_CommitWork)));
            AddCommand("cancel", CancelTimeRecording, Unpack(reader.GetRegisteredString(this, Resources.Help_CancelTimeRecording)));
            AddCommand("state", OutputLoggingstate, Unpack(reader.GetRegisteredString(this, Resources.Help_OutputLoggingstate)));
        }

        /// <summary>
        /// Validation runs in a fixed order: database type, principal, password, optional identity
        /// switch, license and View role, then project and task. Each failure throws, and Main
        /// prints the message, so the command body never runs on a failed validation.
        /// </summary>
        private void ValidateConnection()
        {
            if (connection.TpDatabaseType == TpDatabaseType.None)
            {
                throw new NotSupportedException(reader.GetRegisteredString(this, Resources.NoDefaultDatabase));
            }

            // An explicit principal is mapped to a user id and loaded, and a missing user throws;
            // without one, only the logon name is recorded here.
            if (principal != null)
            {
                principalUser = userService.LoadUser(connection, userService.EvaluateUserId(connection, principal));
                if (principalUser == null)
                    throw new UserNotFoundException(principal);
            }
            else
            {
                principal = ClientFactory.TpClientGuiProvider.GetLogonName(connection);
            }

            // Principal setup uses the loaded user when there is one, otherwise the connection's
            // logon name.
            if (principalUser != null)
                ApplicationHelper.InitTellaLinPrincipal(connection, principalUser);
            else
                ApplicationHelper.InitTellaLinPrincipal(connection, ClientFactory.TpClientGuiProvider.GetLogonName(connection));

            // When no principal argument was given, the user is loaded from the Guid that the
            // previous step stored in ApplicationHelper.Principal.
            principalUser = principalUser ?? userService.LoadUser(connection, (Guid)ApplicationHelper.Principal);

            // The password is checked only when the stored hash is non-empty: the MD5 hash of the
            // pwd argument must equal it. A user with no stored hash passes whatever pwd holds.
            if (!String.IsNullOrEmpty(principalUser.Md5PassHash) && Md5Crypt.ComputeHash(password) != principalUser.Md5PassHash)
            {
                throw new NotSupportedException(String.Format(reader.GetRegisteredString(this, Resources.PasswordFailure), principalUser.LogonName));
            }

            // Acting for another user requires the Admin role. Once the identity is set, GetUserId
            // returns that user, so every later logging call targets them instead of the
            // principal.
            if (identity != null)
            {
                if (!Thread.CurrentPrincipal.IsInRole("Admin"))
                {
                    throw new NoSufficientRightsException(NoSufficientRightsException.WhatDoDo.Notification, UserRights.Administrate);
                }
                identityUser = userService.LoadUser(connection, userService.EvaluateUserId(connection, identity));
                if (identityUser == null)
                    throw new UserNotFoundException(identity);
                ApplicationHelper.SetTellaLinIdentity(connection, identityUser);
            }

            // The license is checked for the identity stored in ApplicationHelper. The View role
            // is then required, even without an identity argument.
            TellaLinHelper.CheckLicense(null, connection, (Guid)ApplicationHelper.Identity, licensingService, UserRights.All);
            if (!Thread.CurrentPrincipal.IsInRole("View"))
            {
                throw new NoSufficientRightsException(NoSufficientRightsException.WhatDoDo.Notification, UserRights.View);
            }

            // Without a project name the default project is loaded. With one, the first search hit
            // is used: if the search returns three projects, result[0] is taken and the others are
            // ignored. A null or empty result throws ProjectNotFound.
            if (projectName == null)
            {
                project = projectService.LoadProject(connection, projectService.GetDefaultProjectId(connection), false);
            }
            else
            {
                ProjectSearchStub search = new ProjectSearchStub();
                search.ProjectName = projectName;
                var result = projectService.SearchProjects(connection, search);
                if (result == null || result.Count == 0)
                {
                    throw new NotSupportedException(String.Format(reader.GetRegisteredString(this, Resources.ProjectNotFound), projectName));
                }
                project = result[0];
            }

            // A null or empty task name clears any task. Otherwise the task is looked up by name
            // within the resolved project, or with Guid.Empty when no project was loaded.
            if (String.IsNullOrEmpty(taskName))
            {
                task = null;
            }
            else
            {
                task = projectService.LoadTaskByName(connection, project != null ? project.Id : Guid.Empty, taskName);
                if (task == null)
                {
                    throw new NotSupportedException(String.Format(reader.GetRegisteredString(this, Resources.TaskNotFound), taskName));
                }
            }
        }

        /// <summary>
        /// Prints the current state of the active entry, or a no-entry message. The worked time is
        /// Duration100 minus BreakTime100, clamped at zero: 2.5 − 3.0 = −0.5 becomes 0. It is shown
        /// both as HH:mm:ss and with "F", which uses the culture's default number of decimals.
        /// </summary>
        private void OutputLoggingstate()
        {
            ValidateConnection();

            IActiveTimeEntry entry = loggingService.LoadActiveTimeEntry(connection, GetUserId());
            if (entry == null)
            {
                Console.WriteLine(String.Format(reader.GetRegisteredString(this, Resources.NoActiveTimeEntry), identity ?? principal));
                return;
            }
            TimeEntryLoggingState state = loggingService.GetTimeEntryLoggingState(entry);
            Double duration = entry.Duration100 - entry.BreakTime100;
            if (duration < 0)
                duration = 0;
            // Only the Logging and Break states produce output; any other state prints nothing.
            switch (state)
            {
                case TimeEntryLoggingState.Logging:
                    Console.WriteLine(String.Format(Unpack(reader.GetRegisteredString(this, Resources.OutputLoggingstate)), identity ?? principal, entry.ProjectName, entry.LogonTime, TimeHelper.ToDateTime(duration).ToString("HH:mm:ss"), duration.ToString("F"), entry.Description));
                    break;
                case TimeEntryLoggingState.Break:
                    Console.WriteLine(String.Format(Unpack(reader.GetRegisteredString(this, Resources.OutputLoggingstateBreak)), identity ?? principal, entry.BreakStartTime));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// An active entry must exist before committing. The confirmation names the principal, adds
        /// the identity when one was given, and ends with the current time cut to whole seconds.
        /// </summary>
        private void CommitWork()
        {
            ValidateConnection();

            IActiveTimeEntry entry = loggingService.LoadActiveTimeEntry(connection, GetUserId());
            if (entry == null)
            {
                Console.WriteLine(String.Format(reader.GetRegisteredString(this, Resources.NoActiveTimeEntry), identity ?? principal));
                return;
            }
            loggingService.CommitLogging(connection, GetUserId());

            Console.Write(String.Format(reader.GetRegisteredString(this, Resources.CommitWork), principal));
            if (identity != null)
            {
                Console.Write(String.Format(reader.GetRegisteredString(this, Resources.For), identity));
            }
            Console.WriteLine(String.Format(String.Format(reader.GetRegisteredString(this, Resources.At), Strip(DateTime.Now.TimeOfDay))));
        }

        /// <summary>
        /// Starts the break, then reloads the entry to print the break start time the service
        /// recorded, not the local clock.
        /// </summary>
        private void StartBreakTime()
        {
            ValidateConnection();

            loggingService.StartBreakTimeLogging(connection, GetUserId());
            IActiveTimeEntry entry = loggingService.LoadActiveTimeEntry(connection, GetUserId());
            Console.Write(String.Format(reader.GetRegisteredString(this, Resources.StartBreakTime), principal));
            if (identity != null)
            {
                Console.Write(String.Format(reader.GetRegisteredString(this, Resources.For), identity));
            }
            Console.WriteLine(String.Format(String.Format(reader.GetRegisteredString(this, Resources.At), Strip(entry.BreakStartTime.TimeOfDay))));
        }

        /// <summary>
        /// Ends logging for the resolved user when an active entry exists, and prints the current
        /// time cut to whole seconds.
        /// </summary>
        private void EndTimeRecording()
        {
            ValidateConnection();

            IActiveTimeEntry entry = loggingService.LoadActiveTimeEntry(connection, GetUserId());
            if (entry == null)
            {
                Console.WriteLine(String.Format(reader.GetRegisteredString(this, Resources.NoActiveTimeEntry), identity ?? principal));
                return;
            }

            TimeSpan? breakDuration = null;
            loggingService.EndLogging(connection, GetUserId(), out breakDuration);

            Console.Write(String.Format(reader.GetRegisteredString(this, Resources.EndTimeRecording), principal));
            if (identity != null)
            {
                Console.Write(String.Format(reader.GetRegisteredString(this, Resources.For), identity));
            }
            Console.WriteLine(String.Format(String.Format(reader.GetRegisteredString(this, Resources.At), Strip(DateTime.Now.TimeOfDay))));
        }

        /// <summary>
        /// Starts logging on the project resolved by ValidateConnection, with Guid.Empty standing
        /// for "no task". It reloads the entry so the printed time is the stored logon time.
        /// </summary>
        private void StartTimeRecording()
        {
            ValidateConnection();

            loggingService.StartWorkTimeLogging(connection, GetUserId(), project.Id, task != null ? task.Id : Guid.Empty, description);
            IActiveTimeEntry entry = loggingService.LoadActiveTimeEntry(connection, GetUserId());
            Console.Write(String.Format(reader.GetRegisteredString(this, Resources.StartTimeRecording), principal));
            if (identity != null)
            {
                Console.Write(String.Format(reader.GetRegisteredString(this, Resources.For), identity));
            }
            Console.Write(String.Format(reader.GetRegisteredString(this, Resources.UsingProject), project.ProjectName));
            // When a task is set, its Description is added to the message through the
            // WithDescription format.
            if (task != null)
            {
                Console.Write(String.Format(reader.GetRegisteredString(this, Resources.WithDescription), task.Description));
            }
            Console.WriteLine(String.Format(String.Format(reader.GetRegisteredString(this, Resources.At), Strip(entry.LogonTime.TimeOfDay))));
        }

        /// <summary>
        /// Cancels the active entry. The message is a single format whose three slots take the
        /// principal, an optional "for identity" part (empty when there is none) and the time part.
        /// </summary>
        private void CancelTimeRecording()
        {
            ValidateConnection();

            IActiveTimeEntry entry = loggingService.LoadActiveTimeEntry(connection, GetUserId());
            if (entry == null)
            {
                Console.WriteLine(String.Format(reader.GetRegisteredString(this, Resources.NoActiveTimeEntry), identity ?? principal));
                return;
            }
            loggingService.CancelLogging(connection, GetUserId());

            Console.WriteLine(String.Format(reader.GetRegisteredString(this, Resources.CancelTimeRecording), principal, identity != null ? String.Format(reader.GetRegisteredString(this, Resources.For), identity) : String.Empty, String.Format(reader.GetRegisteredString(this, Resources.At), Strip(DateTime.Now.TimeOfDay))));
        }

        /// <summary>
        /// Drops days and fractional seconds: 1.02:03:04.567 becomes 02:03:04. A TimeOfDay value is
        /// below a day, so only the fraction is actually lost.
        /// </summary>
        private static TimeSpan Strip(TimeSpan time)
        {
            return new TimeSpan(time.Hours, time.Minutes, time.Seconds);
        }

        /// <summary>
        /// The identity wins over the principal. An admin running with an identity argument logs
        /// time for that identity, not for themselves.
        /// </summary>
        private static Guid GetUserId()
        {
            return (Guid)(ApplicationHelper.Identity ?? ApplicationHelper.Principal);
        }

        /// <summary>
        /// The setters below only store the raw text; names are resolved to objects later, in
        /// ValidateConnection.
        /// </summary>
        private void SetDescription(String content)
        {
            this.description = content;
        }

        private void SetTask(String content)
        {
            this.taskName = content;
        }

        private void SetProject(String content)
        {
            this.projectName = content;
        }

        private void SetIdentity(String content)
        {
            this.identity = content;
        }

        private void SetPassword(String content)
        {
            this.password = content;
        }

        private void SetUser(String content)
        {
            this.principal = content;
        }

        /// <summary>
        /// Runs for the "?" command and when no arguments are given. It prints a fixed header, then
        /// the registered help texts in a fixed order, arguments first and commands after a blank
        /// line.
        /// </summary>
        public override void ShowHelp()
        {
            Console.WriteLine("TellaLin Command Line Tool.");
            Console.WriteLine(Unpack(reader.GetRegisteredString(this, Resources.SubTitle)));
            Console.WriteLine("Syntax:");
            Console.WriteLine("");
            Console.WriteLine(GetKnownParameter("?").HelpText);
            Console.WriteLine(GetKnownParameter("principal").HelpText);
            Console.WriteLine(GetKnownParameter("pwd").HelpText);
            Console.WriteLine(GetKnownParameter("identity").HelpText);
            Console.WriteLine(GetKnownParameter("project").HelpText);
            Console.WriteLine(GetKnownParameter("desc").HelpText);
            Console.WriteLine("");
            Console.WriteLine(GetKnownParameter("start").HelpText);
            Console.WriteLine(GetKnownParameter("end").HelpText);
            Console.WriteLine(GetKnownParameter("break").HelpText);
            Console.WriteLine(GetKnownParameter("commit").HelpText);
            Console.WriteLine(GetKnownParameter("cancel").HelpText);
            Console.WriteLine(GetKnownParameter("state").HelpText);
        }

        /// <summary>
        /// Indexes the base class's KnownParameters by the registered key and casts the entry to
        /// IParameter.
        /// </summary>
        private IParameter GetKnownParameter(String content)
        {
            return (IParameter)KnownParameters[content];
        }

        /// <summary>
        /// With no arguments the program shows help; otherwise the base parser dispatches to the
        /// registered handlers. Any exception, including validation failures, is reduced to its
        /// message on the console.
        /// </summary>
        private static void Main(string[] args)
        {
            try
            {
                TellaLinHelper.Initialize();
                Program program = new Program();
                if (args.Length == 0)
                {
                    program.ShowHelp();
                }
                else
                {
                    program.ParseParameters(args);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Only two literal escapes are expanded: a stored "Line1\nLine2" with a backslash and n
        /// becomes two lines. Other backslash sequences are left as they are.
        /// </summary>
        private static String Unpack(String registeredString)
        {
            return registeredString.Replace(@"\n", "\n").Replace(@"\t", "\t");
        }

        /// <summary>
        /// Keys for the localized strings, passed to GetRegisteredString together with this
        /// instance.
        /// </summary>
        private enum Resources
        {
            Help_ShowHelp,
            Help_SetUser,
            Help_SetPassword,
            Help_SetIdentity,
            Help_SetProject,
            Help_SetDescription,
            Help_StartTimeRecording,
            Help_EndTimeRecording,
            Help_StartBreakTime,
            Help_CommitWork,
            Help_CancelTimeRecording,
            Help_OutputLoggingstate,
            NoDefaultDatabase,
            PasswordFailure,
            ProjectNotFound,
            NoActiveTimeEntry,
            OutputLoggingstate,
            CommitWork,
            StartBreakTime,
            EndTimeRecording,
            StartTimeRecording,
            For,
            At,
            UsingProject,
            WithDescription,
            CancelTimeRecording,
            SubTitle,
            OutputLoggingstateBreak,
            TaskNotFound,
            Help_SetTask,
        }
    }
}
