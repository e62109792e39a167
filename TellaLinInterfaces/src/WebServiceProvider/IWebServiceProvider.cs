using System;
using System.Collections.Generic;
using TellaLin.Dao;
using TellaLin.Dao.Settings;
using TellaLin.Interfaces.Core;

namespace TellaLin.Interfaces.WebServiceProvider
{
	public interface IWebServiceProvider : ITellaLinService
	{
		List<ITpWebToDbMapping> LoadWebServerMappings();
		void SaveWebServerMappings(List<ITpWebToDbMapping> mappings);

		/// <summary>
		/// Authorizes a request on the portal (a single webservice request)
		/// </summary>
		/// <param name="webId"></param>
		/// <param name="hashedWebPwd"></param>
		/// <returns>null if no access granted, else a valid tellalin connection</returns>
		ITellaLinConnection AuthorizeWebRequest(String webId, String hashedWebPwd);
		
	}
}
