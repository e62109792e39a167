/*
 * Holds a database connection string and keeps it in the Database section of the settings file as
 * hex text, after a transform with a fixed key. Only the parameterless constructor loads the
 * stored value; the other two take a string directly, and Save writes it back.
 */
using System;

using de.prilavia.low.crypt.AraCrypt;

using TellaLin.Dao;

namespace TellaLin.Business.Client.Registry
{
	internal class RegDatabaseEntries : RegistryBase
	{
		private const string DB_KEY= "DB_KEY_PLACEHOLDER";
		private readonly Crypt crypting= new Crypt();
		private string connection;
		
		public RegDatabaseEntries()
		    : base("Database")
		{
			ReadEntries();
		}
		
		public RegDatabaseEntries(ITellaLinConnection copy)
		    : base("Database")
		{
			connection= copy.ConnectionString;
		}
		
		public RegDatabaseEntries(string connectionString)
		    : base("Database")
		{
			connection= connectionString;
		}
		
		public string Connection
		{
			get { return connection; }
		}
		
		
		protected void ReadEntries()
		{
			string t= this.GetString("Connection");
			// An absent entry leaves connection null.
			if (t.Equals(""))
				return;
			
			string bin= crypting.BinaryTransform(DB_KEY, crypting.HexToBin(t));
			connection= bin;
		}
		
		public void Save()
		{
			string conn= connection;
			// A null or empty connection writes nothing, so any value stored earlier stays in
			// place.
			if (!string.IsNullOrEmpty(conn))
			{
				string cypher= crypting.BinToHex(crypting.BinaryTransform(DB_KEY, conn));
				this.WriteString("Connection", cypher);
			}
		}
	}
}
