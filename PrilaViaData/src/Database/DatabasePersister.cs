/*
 * Maps objects to SQLite tables through PropertyMap. CreateTable runs a type's CREATE TABLE
 * statement, Save writes every mapped column with INSERT OR REPLACE, and Select and Delete build a
 * WHERE clause from a criteria object's properties. One connection is opened in the constructor
 * and shared by every command until Dispose closes it. Values pass through PropertyMap.ToColumn on
 * the way in and FromColumn on the way out, so both directions use the same stored form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using Mono.Data.Sqlite;
using TellaLin.Dao.Core;

namespace PrilaVia.Data.Database
{
    /// <summary>
    /// Keeps objects in a database file, one table a class (see PropertyMap). The file is an SQLite
    /// database, which stands in for the Jet (.mdb) database of the Windows build.
    /// </summary>
    public class DatabasePersister : IPersister
    {
        private readonly SqliteConnection connection;

        public DatabasePersister(string databaseFile)
        {
            // Backslashes become the platform's separator, so a Windows-style path such as
            // data\app.db opens as data/app.db on Unix.
            DatabaseFile = databaseFile.Replace('\\', Path.DirectorySeparatorChar);
            connection = new SqliteConnection("Data Source=" + DatabaseFile + ";Version=3;");
            connection.Open();
        }

        public string DatabaseFile { get; private set; }

        public IDbConnection Connection
        {
            get { return connection; }
        }

        public void CreateTable(Type type)
        {
            Execute(PropertyMap.Of(type).Definition);
        }

        public List<string> ExistingColumns(Type type)
        {
            List<string> columns = new List<string>();
            using (IDbCommand command = Command("PRAGMA table_info([" + PropertyMap.Of(type).Table + "])"))
            using (IDataReader reader = command.ExecuteReader())
                while (reader.Read())
                    columns.Add(reader["name"].ToString());
            return columns;
        }

        public void Save(object item)
        {
            PropertyMap map = PropertyMap.Of(item.GetType());
            // Names and parameters come from the same ordered Columns list, so the nth name pairs
            // with the nth parameter; Id and Name give ([Id], [Name]) VALUES (@Id, @Name).
            string names = string.Join(", ", map.Columns.Select(p => "[" + p.Name + "]"));
            string values = string.Join(", ", map.Columns.Select(p => "@" + p.Name));
            // INSERT OR REPLACE makes a second save of an object with the same Id (the primary key
            // from PropertyMap.Definition) replace its row instead of adding one.
            using (IDbCommand command = Command("INSERT OR REPLACE INTO [" + map.Table + "] (" + names + ") VALUES (" + values + ")"))
            {
                foreach (PropertyInfo column in map.Columns)
                    AddParameter(command, column.Name, column.GetValue(item, null));
                command.ExecuteNonQuery();
            }
            // IsNew is set only after the write succeeds; it is never a column, since PropertyMap
            // excludes it.
            IEntity entity = item as IEntity;
            if (entity != null)
                entity.IsNew = false;
        }

        public IList Select(Type type, object criteria, IObjectFactory factory)
        {
            PropertyMap map = PropertyMap.Of(type);
            IList result = new ArrayList();
            using (IDbCommand command = Command("SELECT * FROM [" + map.Table + "]" + Where(criteria)))
            {
                AddCriteria(command, criteria);
                using (IDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        // Each row gets a fresh object from the factory, and every mapped column
                        // is read by name and converted back to the property's type.
                        object item = factory.Create(type);
                        foreach (PropertyInfo column in map.Columns)
                            column.SetValue(item, PropertyMap.FromColumn(reader[column.Name], column.PropertyType), null);
                        IEntity entity = item as IEntity;
                        if (entity != null)
                            entity.IsNew = false;
                        result.Add(item);
                    }
            }
            return result;
        }

        public int Delete(Type type, object criteria)
        {
            // Returns the number of rows removed; with null criteria every row of the table goes.
            using (IDbCommand command = Command("DELETE FROM [" + PropertyMap.Of(type).Table + "]" + Where(criteria)))
            {
                AddCriteria(command, criteria);
                return command.ExecuteNonQuery();
            }
        }

        public void Execute(string sql)
        {
            using (IDbCommand command = Command(sql))
                command.ExecuteNonQuery();
        }

        public void Dispose()
        {
            connection.Dispose();
        }

        private IDbCommand Command(string sql)
        {
            // Every command runs on the one shared connection; the caller disposes the command.
            IDbCommand command = connection.CreateCommand();
            command.CommandText = sql;
            return command;
        }

        /// <summary>Criteria are an object whose properties name columns that must equal their values.</summary>
        private static string Where(object criteria)
        {
            // No criteria means no WHERE clause, so Select returns and Delete removes every row.
            // With new { Name = "x", Age = 3 } the clause is WHERE [Name] = @Name AND [Age] =
            // @Age.
            if (criteria == null)
                return "";
            return " WHERE " + string.Join(" AND ", criteria.GetType().GetProperties().Select(p => "[" + p.Name + "] = @" + p.Name));
        }

        private static void AddCriteria(IDbCommand command, object criteria)
        {
            if (criteria == null)
                return;
            // Adds one parameter per criteria property, with the same names Where put in the
            // clause, since both read the same property list.
            foreach (PropertyInfo property in criteria.GetType().GetProperties())
                AddParameter(command, property.Name, property.GetValue(criteria, null));
        }

        private static void AddParameter(IDbCommand command, string name, object value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = "@" + name;
            // Criteria values go through ToColumn too, so they are compared in stored form, e.g. a
            // DateTime as its Ticks.
            parameter.Value = PropertyMap.ToColumn(value);
            command.Parameters.Add(parameter);
        }
    }
}
