using System;
using System.Reflection;
using System.Security.Policy;
using System.Threading;
using System.Windows.Forms;
using PrilaVia.Windows;
using TellaLin.Business;
using TellaLin.Dao;
using TellaLin.Dao.Security;
using TellaLin.Dao.Users;

namespace TellaLin.Utils
{
    /// <summary>
    /// The principal (the logged-on user) and identity (the user worked for) of the application
    /// </summary>
    public static class ApplicationHelper
    {
        /// <summary>The id of the logged-on user, or null before logon.</summary>
        public static Guid? Principal
        {
            get
            {
                TellaLinPrincipal principal = Thread.CurrentPrincipal as TellaLinPrincipal;
                return principal == null ? (Guid?)null : principal.LogonUserId;
            }
        }

        /// <summary>The id of the user worked for; the principal's own where no other identity is set.</summary>
        public static Guid? Identity
        {
            get
            {
                TellaLinPrincipal principal = Thread.CurrentPrincipal as TellaLinPrincipal;
                TellaLinIdentity identity = principal == null ? null : principal.Identity as TellaLinIdentity;
                return identity != null ? identity.UserId : Principal;
            }
        }

        /// <summary>The product name of the running program (its AssemblyProduct).</summary>
        public static string ProductLabel
        {
            get
            {
                Assembly assembly = Assembly.GetEntryAssembly() ?? typeof(ApplicationHelper).Assembly;
                AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
                return product == null ? string.Empty : product.Product;
            }
        }

        /// <summary>
        /// Logs on the user of the logon name, who is created on first use (see UserService.GetCurrentUser);
        /// without a database (an empty connection, as after closing one) the user TellaLinHelper.Initialize starts with.
        /// </summary>
        public static void InitTellaLinPrincipal(ITellaLinConnection connection, string logonName)
        {
            InitTellaLinPrincipal(connection, connection.IsEmpty
                ? new UserStub { LogonName = logonName, Rights = UserRights.CreateTimes | UserRights.Clocking }
                : Factory.UserService.GetCurrentUser(connection, logonName));
        }

        /// <summary>Makes the user the principal and identity of the thread (and of the application domain, the first time).</summary>
        public static void InitTellaLinPrincipal(ITellaLinConnection connection, IUser user)
        {
            TellaLinPrincipal principal = new TellaLinPrincipal(user, new TellaLinIdentity(user));
            connection.CurrentUserId = user.Id;
            try
            {
                AppDomain.CurrentDomain.SetThreadPrincipal(principal);
            }
            catch (PolicyException)
            {
                // the default principal of a domain can be set only once
            }
            Thread.CurrentPrincipal = principal;
        }

        /// <summary>Makes the user the identity worked for, keeping the logged-on principal and its rights.</summary>
        public static void SetTellaLinIdentity(ITellaLinConnection connection, IUser user)
        {
            TellaLinPrincipal principal = Thread.CurrentPrincipal as TellaLinPrincipal;
            if (principal == null)
                throw new InvalidOperationException("There is no TellaLin principal to set the identity of.");
            principal.Identity = new TellaLinIdentity(user);
        }

        /// <summary>Lowers the rights of the principal to the given ones; lower rights stay as they are.</summary>
        public static void DowngradePrincipal(UserRights rights)
        {
            TellaLinPrincipal principal = Thread.CurrentPrincipal as TellaLinPrincipal;
            if (principal != null && principal.IsInRole(rights))
                principal.DowngradePrincipal(rights, principal.LogonUserFunctions);
        }

        /// <summary>Shows the exception's message (and logs it).</summary>
        public static void ShowException(IWin32Window owner, string caption, Exception exception)
        {
            Factory.TechLogService.LogException(typeof(ApplicationHelper), exception);
            MessageBox.Show(owner, exception.Message, caption ?? ProductLabel, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Shows a localized text: the resource of the reader named after the class that declares the enum.</summary>
        public static void ShowInformation(IWin32Window owner, ReadLocalization reader, Enum resource, params string[] args)
        {
            MessageBox.Show(owner, GetText(reader, resource, args), ProductLabel, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>Asks a localized yes/no question (see ShowInformation).</summary>
        public static DialogResult ShowQuestion(IWin32Window owner, ReadLocalization reader, Enum resource, params string[] args)
        {
            return MessageBox.Show(owner, GetText(reader, resource, args), ProductLabel, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        private static string GetText(ReadLocalization reader, Enum resource, string[] args)
        {
            Type type = resource.GetType();
            string text = reader.GetRegisteredString((type.DeclaringType ?? type).Name, resource.ToString());
            return args == null || args.Length == 0 ? text : string.Format(text, args);
        }
    }
}
