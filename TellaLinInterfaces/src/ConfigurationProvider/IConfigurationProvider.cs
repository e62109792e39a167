using System;
using TellaLin.Interfaces.Core;
using TellaLin.Dao;
using TellaLin.Dao.Settings;

namespace TellaLin.Interfaces.ConfigurationProvider
{
	/// <summary>
	/// Interface that describes transactions concerning loading and saving of settings
	/// </summary>
	public interface IConfigurationProvider : ITellaLinService
	{
		#region Methods

		/// <summary>
		/// Gets the defined TP client settings.
		/// </summary>
		/// <param name="connection">An open database connection.</param>
		/// <param name="userId">The user's ID</param>
		/// <returns>An object containing the settings available for the Tp client application.</returns>
		ITpClientSettings LoadTpClientSettings(ITellaLinConnection connection, Guid userId);

		/// <summary>
		/// Saves the settings to the data store
		/// </summary>
		/// <param name="connection">An open database connection.</param>
		/// <param name="userId">The user's ID</param>
		/// <param name="settings">An object containing all Tp client settings.</param>
		/// <returns>The settings saved</returns>
		ITpClientSettings SaveTpClientSettings(ITellaLinConnection connection, Guid userId, ITpClientSettings settings);

		/// <summary>
		/// Gets the defined Nornerex settings.
		/// </summary>
		/// <param name="connection">An open database connection.</param>
		/// <param name="userId">The user's ID</param>
		/// <returns>An object containing the settings available for the Nornerex application.</returns>
		INorneRexSettings LoadNorneRexSettings(ITellaLinConnection connection, Guid userId);

		/// <summary>
		/// Saves the settings to the data store
		/// </summary>
		/// <param name="connection">An open database connection.</param>
		/// <param name="userId">The user's ID</param>
		/// <param name="settings">An object containing all Nornerex settings.</param>
		/// <returns>The settings saved</returns>
		INorneRexSettings SaveNorneRexSettings(ITellaLinConnection connection, Guid userId, INorneRexSettings settings);

		/// <summary>
		/// Gets the defined Tp profile settings.
		/// </summary>
		/// <param name="connection">An open database connection.</param>
		/// <returns>An object containing the settings available for the Tp profile application.</returns>
		ITpProfileSettings LoadTpProfileSettings(ITellaLinConnection connection);

		/// <summary>
		/// Saves the settings to the data store
		/// </summary>
		/// <param name="connection">An open database connection.</param>
		/// <param name="settings">An object containing all Tp profile settings.</param>
		/// <returns>The settings saved</returns>
		ITpProfileSettings SaveTpProfileSettings(ITellaLinConnection connection, ITpProfileSettings settings);

		/// <summary>
		/// Gets the defined Tp project settings.
		/// </summary>
		/// <param name="connection">An open database connection.</param>
		/// <returns>An object containing the settings available for the Tp project application.</returns>
		ITpProjectSettings LoadTpProjectSettings(ITellaLinConnection connection);

		/// <summary>
		/// Saves the settings to the data store
		/// </summary>
		/// <param name="connection">An open database connection.</param>
		/// <param name="settings">An object containing all Tp project settings.</param>
		/// <returns>The settings saved</returns>
		ITpProjectSettings SaveTpProjectSettings(ITellaLinConnection connection, ITpProjectSettings settings);

		/// <summary>
		/// Finds out if a tip may be displayed
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="tipName">Name of the tip</param>
		/// <returns>true if a tip is alowed to be displayed</returns>
		bool IsTipAllowedToShow(ITellaLinConnection connection, Guid userId, string tipName);

		/// <summary>
		/// Prevents a tip from being shown in future
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="tipName">Name of tip to be hidden</param>
		void HideTip(ITellaLinConnection connection, Guid userId, string tipName);

		/// <summary>
		/// Creates the default settings for NorneRex
		/// </summary>
		/// <returns></returns>
		INorneRexSettings DefaultNorneRexSettings();

		/// <summary>
		/// Creates the default settings for TpClient
		/// </summary>
		/// <returns></returns>				
		ITpClientSettings DefaultTpClientSettings();

		#endregion
	}
}
