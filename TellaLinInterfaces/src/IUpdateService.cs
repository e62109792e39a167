using TellaLin.Dao;
using TellaLin.Interfaces.Core;
using TellaLin.Interfaces.Exceptions;

namespace TellaLin.Interfaces
{
    /// <summary>
    /// Update service for database upgrades
    /// </summary>
    public interface IUpdateService : ITellaLinService
    {

        /// <summary>
        /// Fired on errors or information such as "Database successfulyl updated." text.
        /// </summary>
        event UpdateInformDelegate OnInformation;

        /// <summary>
        /// Checks whether an update is needed
        /// </summary>
        /// <param name="connection"></param>
        /// <returns></returns>
        bool CheckUpdateVersion(ITellaLinConnection connection);

        /// <summary>
        /// Performs the full update including db preparation, backup, sql steps, etc.
        /// </summary>
        void DoUpdate(ITellaLinConnection connection);


        /// <summary>
        /// Count of update steps to be performed. Can be used externally to determine
        /// the count of progress steps.
        /// </summary>
        int UpdateSteps { get; }


    }


}
