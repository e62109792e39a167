/*
 * Utility tests on the data model's mapped types. They write the creation DDL for SQL Server and
 * Access, and write an update script from an integrity check against the test SQL Server
 * connection. They also check that mapped types and entity stubs serialize, and generate a LINQ
 * provider source file. Each test works from the type list in DatabaseProvider.Mappings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Principal;
using System.Xml.Serialization;
using PrilaVia.Data;
using PrilaVia.Data.Repository;
using PrilaVia.Data.Schema;
using PrilaVia.Data.Util;
using PrilaVia.Windows;
using TellaLin.Business;
using TellaLin.Dao;
using TellaLin.Dao.Core;
using NUnit.Framework;
using TellaLin.Utils;

namespace TellaLin.Facade.NUnits
{
	[TestFixture]
	public class DataModelExport : BusinessServiceBase
	{
		[Test, Category("Initial")]
		public void WriteSchema()
		{   // DatenBankErstellungSkript
			// The same type list feeds both schema scripts.
			IList<Type> types = DatabaseProvider.Mappings;

			// SQL SERVER 7.0 and higher
			ITellaLinConnection connection = Factory.DatabaseProvider.CreateConnection();
			connection.TpDatabaseType = TpDatabaseType.SqlServer;
			// The connection's database type also names the output file, for example
			// SqlScripts\TellaLin.SqlServer.ddl.
			using (ObjectMapper mapper = CreateMapper(connection))
				mapper.Schema.WriteSchema("SqlScripts\\TellaLin." + connection.TpDatabaseType + ".ddl", types);

			// JET Database Engine 4.0.
			connection = Factory.DatabaseProvider.CreateConnection();
			connection.TpDatabaseType = TpDatabaseType.Access;
			using (ObjectMapper mapper = CreateMapper(connection))
				mapper.Schema.WriteSchema("SqlScripts\\TellaLin." + connection.TpDatabaseType + ".ddl", types);


		}

		/// <summary>
		/// Explicit, so NUnit runs it only when it is selected by name; it reads from the test SQL
		/// Server connection.
		/// </summary>
		[Test, Explicit]
		public void WriteSchemaDif_VersionTest()
		{   // DatenBankErstellungSkript
			IList<Type> types = DatabaseProvider.Mappings;

			// SQL SERVER 7.0 and higher
			ITellaLinConnection connection = TestDatabaseProvider.SqlServerConnection;
			// The version read from the database is put on the connection before the mapper is
			// built from it.
			connection.DatabaseVersion = Factory.DatabaseProvider.GetDatabaseVersion(connection);
			using (ObjectMapper mapper = CreateMapper(connection))
			{
				mapper.DatabaseVersion = 1.97;
				// The integrity findings decide what the difference script contains.
				IEnumerable<IntegrityInfo> integrityInfo = mapper.Integrity.CheckIntegrity(types, mapper);
				mapper.Schema.WriteSchemaDif("SqlScripts\\UpdateFromTest." + connection.TpDatabaseType + ".ddl", types, integrityInfo);
			}
		}

		[Test]
		public void SerializeValueObjects()
		{
			try
			{
				foreach (Type type in DatabaseProvider.Mappings)
				{
					Console.WriteLine(type.FullName);
					System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
					// Each mapped type needs a parameterless constructor for Activator and must be
					// binary-serializable; the stream is discarded, so only an exception counts.
					bf.Serialize(new MemoryStream(), Activator.CreateInstance(type));
				}
			}
			catch (InvalidOperationException e)
			{
				// The inner message is printed before rethrowing, so the test still fails with the
				// original exception.
				Console.Error.WriteLine(e.InnerException.Message);
				throw;
			}
		}

		[Test]
		public void SerializeEntityStubs()
		{
			try
			{
				Type[] types = typeof(EntityStub).Assembly.GetTypes();
				foreach (Type type in types)
				{
					// Only concrete types deriving from EntityStub in its assembly are tried,
					// because Activator cannot create interfaces or abstract types.
					if (!type.IsInterface && !type.IsAbstract && ReflectionHelper.IsDerivedFrom(type, typeof(EntityStub)))
					{
						Console.WriteLine(type.FullName);
						XmlSerializer xs = new XmlSerializer(type);
						// Each stub is written as XML to the console and is also
						// binary-serialized.
						xs.Serialize(Console.Out, Activator.CreateInstance(type));
						System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
						bf.Serialize(new MemoryStream(), Activator.CreateInstance(type));
					}
				}
			}
			catch (InvalidOperationException e)
			{
				Console.Error.WriteLine(e.InnerException.Message);
				throw;
			}
		}

		[Test]
		public void CreateLinqProvider()
		{
			// Generates provider source for all mapped types into a file under TestDB.
			LinqProviderHelper.CreateLinqProvider("TestDB\\LinqProvider.Generated.cs", "TellaLin.Business.DatabaseHelper", DatabaseProvider.Mappings);
		}
	}
}
