/*
 * Runs the TpCommand program's command-line handling inside the test process against the test
 * database and checks what it prints or throws. Run points the stored default connection at
 * TestDatabaseProvider.DatabaseConnection, captures Console.Out, creates a new program object by
 * reflection and passes it the arguments. A user tpcommand with a known password is created once
 * for the fixture and deleted after it. Every test is followed by /cancel, so no recording
 * outlives it.
 */
using System;
using System.IO;
using NUnit.Framework;
using PrilaVia.IO;
using TellaLin.Business;
using TellaLin.Business.Client;
using TellaLin.Dao;
using TellaLin.Dao.Enums;
using TellaLin.Dao.Users;
using TellaLin.Facade.NUnits.Core;
using TellaLin.Interfaces.Core;

namespace TellaLin.Facade.NUnits
{
    /// <summary>TpCommand's commands on the test database, as its Main runs them (the default connection).</summary>
    [TestFixture]
    public class TpCommandTest : BaseInterfaceTest<object>
    {
        private static CommandLine CreateProgram()
        {
            // The type is loaded by its assembly-qualified name and throws if it cannot be found;
            // passing true to CreateInstance allows a non-public parameterless constructor.
            return (CommandLine)Activator.CreateInstance(Type.GetType("TpCommand.Program, TpCommand", true), true);
        }

        private static string Run(params string[] args)
        {
            // This is reset before every run because a test may have changed the default, and the
            // program works on the default connection.
            ClientFactory.TpClientGuiProvider.SetDefaultConnection(TestDatabaseProvider.DatabaseConnection);
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            // The console is restored in finally, so a parameter error still reaches Assert.Throws
            // with output back on the real console; only a run that returns yields its captured
            // text.
            try
            {
                CreateProgram().ParseParameters(args);
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        [TestFixtureSetUp]
        public void CreateUser()
        {
            ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
            IUser user = Factory.UserService.GetCurrentUser(connection, "tpcommand");
            // This is the hash of the password the /pwd tests log on with; any other /pwd value is
            // refused.
            user.Md5PassHash = AraCrypt.Md5Crypt.ComputeHash("pw");
            Factory.UserService.SaveUser(connection, user);
        }

        [TestFixtureTearDown]
        public void DeleteUser()
        {
            ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
            Factory.UserService.DeleteUser(connection, Factory.UserService.EvaluateUserId(connection, "tpcommand"));
        }

        [TearDown]
        public void CancelRecording()
        {
            // Ends whatever recording a test left running for the default user; when nothing is
            // recording, the message it prints is ignored.
            Run("/cancel");
        }

        [Test]
        public void StartTakesArgumentsGivenAfterIt()
        {
            StringAssert.Contains("Time recording started", Run("/start", "/desc=TpCommandTest"));
            StringAssert.Contains("Description: TpCommandTest", Run("/state"));
        }

        [Test]
        public void BreakIsShownByStateAndResumeKeepsDescription()
        {
            Run("/start", "/desc=Invoices");
            StringAssert.Contains("Break started", Run("/break"));
            StringAssert.Contains("is on a break since", Run("/state"));
            // A second /start after /break resumes, and /state must still show the description
            // given at the first start.
            Run("/start");
            StringAssert.Contains("Description: Invoices", Run("/state"));
        }

        [Test]
        public void CommitStopsRecording()
        {
            Run("/start");
            StringAssert.Contains("Work committed", Run("/commit"));
            ITellaLinConnection connection = TestDatabaseProvider.DatabaseConnection;
            // After a commit, logging must be off for the connection's current user.
            Assert.AreEqual(TimeEntryLoggingState.LoggingOff, Factory.TimeEntryLoggingService.GetUserLoggingState(connection, connection.CurrentUserId));
        }

        [Test]
        public void EndRemovesRecording()
        {
            Run("/start");
            StringAssert.Contains("Time recording ended", Run("/end"));
            StringAssert.Contains("There is no time recording", Run("/end"));
        }

        [Test]
        public void CancelRemovesRecording()
        {
            Run("/start");
            StringAssert.Contains("Time recording cancelled", Run("/cancel"));
            StringAssert.Contains("There is no time recording", Run("/state"));
        }

        [Test]
        public void WrongPasswordIsRefused()
        {
            Assert.Throws<NotSupportedException>(() => Run("/principal=tpcommand", "/pwd=wrong", "/state"));
        }

        [Test]
        public void OnlyAdminRecordsForIdentity()
        {
            // When logged on as tpcommand, asking for another identity is refused. The default
            // logon is allowed, and its recording is cancelled here because TearDown only cancels
            // for the default user.
            Assert.Throws<NoSufficientRightsException>(() => Run("/principal=tpcommand", "/pwd=pw", "/identity=tpcommand", "/state"));
            StringAssert.Contains("for tpcommand", Run("/identity=tpcommand", "/start"));
            Run("/identity=tpcommand", "/cancel");
        }

        [Test]
        public void UnknownProjectOrTaskIsRefused()
        {
            Assert.Throws<NotSupportedException>(() => Run("/project=NoSuchProject", "/start"));
            Assert.Throws<NotSupportedException>(() => Run("/task=NoSuchTask", "/start"));
        }

        [Test]
        public void UnknownParameterIsRefused()
        {
            // The exception's Argument names the rejected parameter exactly as it was given.
            Assert.AreEqual("/foo", Assert.Throws<ArgException>(() => Run("/foo")).Argument);
        }

        [Test]
        public void NoDefaultDatabase()
        {
            ClientFactory.TpClientGuiProvider.SetDefaultConnection(Factory.DatabaseProvider.CreateConnection());
            // CreateProgram is called directly because Run would replace the empty default
            // connection set above.
            Assert.Throws<NotSupportedException>(() => CreateProgram().ParseParameters(new[] { "/state" }));
        }
    }
}
