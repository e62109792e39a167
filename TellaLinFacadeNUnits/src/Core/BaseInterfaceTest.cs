/*
 * Generic base for facade tests that holds the service under test. The service is fixed at
 * construction and exposed read-only through Service, and both constructors call
 * TellaLinHelper.Initialize.
 */
using TellaLin.Business;
using TellaLin.Business.Client;
using TellaLin.Dao;
using TellaLin.Dao.Users;
using TellaLin.Interfaces.DatabaseProvider;
using TellaLin.Xtras;

namespace TellaLin.Facade.NUnits.Core
{
    /// <summary>
    /// Basisklasse für alle Facadetests
    /// </summary>
    /// <typeparam name="T"></typeparam>
	public class BaseInterfaceTest<T> : BusinessServiceBase
		where T : class
	{
		public BaseInterfaceTest(T _service)
		{
			service = _service;
			TellaLinHelper.Initialize();
		}

        /// <summary>
        /// Leaves service null, so Service returns null for subclasses using this constructor.
        /// </summary>
        public BaseInterfaceTest()
        {
            TellaLinHelper.Initialize();
        }

        public IUser GetCurrentUser(ITellaLinConnection connection)
        {
            // Looks up the user by the logon name that the client GUI provider reports for this
            // connection.
            return Factory.UserService.GetCurrentUser(connection, ClientFactory.TpClientGuiProvider.GetLogonName(connection));
        }

		protected T Service
		{
			get { return service; }
		}

		#region Data Members

		private readonly T service;

		#endregion
	}
}
