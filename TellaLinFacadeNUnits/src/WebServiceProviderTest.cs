/*
 * Tests the web service provider in two ways. First, it stores mappings from web id to database
 * and authorizes a web request through them. Second, it checks that every exception type in the
 * interface assembly survives a SOAP round trip. StoreWeb2DbMapping expects an empty mapping store
 * at its start.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using AraCrypt;
using PrilaVia.Data.Util;
using TellaLin.Business;
using TellaLin.Dao.Settings;
using TellaLin.Interfaces.WebServiceProvider;
using TellaLin.Dao.TimeEntries;
using TellaLin.Dao.Users;
using TellaLin.Utils;
using TellaLin.Interfaces;
using TellaLin.Xtras;
using TellaLin.Facade.NUnits.Core;
using TellaLin.Dao;
using TellaLin.Interfaces.Core;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Soap;
using System.IO;

namespace TellaLin.Facade.NUnits
{
	[TestFixture]
	public class WebServiceProviderTest : BaseInterfaceTest<IWebServiceProvider>
	{
		public WebServiceProviderTest()
			: base(Factory.WebServiceProvider) { }

		[Test]
		public void StoreWeb2DbMapping()
		{
			List<ITpWebToDbMapping> mappings = Service.LoadWebServerMappings();

			Assert.AreEqual(0, mappings.Count, "No mappings expected");

			ITpWebToDbMapping webToDbMapping = new TpWebToDbMappingStub();
			webToDbMapping.WebId = "tp";
			webToDbMapping.WebPwd = "tpPwd";
			// The mapping ties the web id to the connection string of the test Access database.
			webToDbMapping.ConnectionString = TestDatabaseProvider.AccessConnection.ConnectionString;
			mappings.Add(webToDbMapping);

			Service.SaveWebServerMappings(mappings);

			List<ITpWebToDbMapping> newMappings = Service.LoadWebServerMappings();
			Assert.AreEqual(1, newMappings.Count, "One mapping expected");

			// The request passes the password as its MD5 hash, not in the plain form held in the
			// mapping.
			ITellaLinConnection connection = Service.AuthorizeWebRequest("tp", Md5Crypt.ComputeHash("tpPwd"));

			Assert.IsNotNull(connection, "Connection must be filled");

		}

		[Test]
		public void TestExceptionSerialization()
		{
			Assembly interfaceAssembly = Assembly.GetAssembly(typeof(ITellaLinService));
			Type[] types = interfaceAssembly.GetTypes();
			try
			{
	            foreach (Type type in types)
	            {
	                // Only concrete types deriving from TellaLinException are round-tripped, and
	                // each is built through the parameterless constructor that
	                // Activator.CreateInstance requires.
	                if (!type.IsInterface && ReflectionHelper.IsDerivedFrom(type, typeof (TellaLinException)))
	                {
	                    Console.WriteLine("Serialize: " + type.FullName);
	                    SoapFormatter formatter = new SoapFormatter();

	                    Object exception = Activator.CreateInstance(type);
	                    MemoryStream stream = new MemoryStream();
	                    formatter.Serialize(stream, exception);

	                    // The stream is rewound before printing and again before deserializing,
	                    // because each read leaves the position at the end.
	                    stream.Seek(0, SeekOrigin.Begin);
	                    Console.WriteLine(new StreamReader(stream).ReadToEnd());

	                    stream.Seek(0, SeekOrigin.Begin);
	                    Object result = formatter.Deserialize(stream);
	                    Assert.IsNotNull(result, "Exception could not be de-serialized.");
	                }
	            }
			}
			catch (Exception err)
			{
				// Activator.CreateInstance wraps constructor failures in a
				// TargetInvocationException, so the inner message is printed when there is one,
				// and the exception is then rethrown.
				Console.WriteLine(err.InnerException != null ? err.InnerException.Message : err.Message);
				throw;
			}
		}
	}
}
