/*
 * Produces CREATE TABLE statements from PropertyMap definitions, either running them through the
 * persister or writing them to a text file, one statement per line, each ending in a semicolon.
 * WriteSchemaDif writes only types whose tables an IntegrityChecker result marked invalid, matched
 * by table name. CreateSchema needs the persister to be a DatabasePersister.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PrilaVia.Data.Database;
using PrilaVia.Data.Repository;

namespace PrilaVia.Data.Schema
{
    /// <summary>Creates the tables of the mapped classes, or writes their definition to a file.</summary>
    public class SchemaWriter
    {
        private readonly IPersister persister;

        public SchemaWriter(IPersister persister)
        {
            this.persister = persister;
        }

        public void CreateSchema(IEnumerable<Type> types)
        {
            foreach (Type type in types)
                ((DatabasePersister)persister).CreateTable(type);
        }

        public void WriteSchema(string file, IEnumerable<Type> types)
        {
            Write(file, types.Select(t => PropertyMap.Of(t).Definition + ";"));
        }

        public void WriteSchemaDif(string file, IEnumerable<Type> types, IEnumerable<IntegrityInfo> integrity)
        {
            // A table missing from the integrity results counts as valid and is not written.
            HashSet<string> invalid = new HashSet<string>(integrity.Where(i => !i.IsValid).Select(i => i.TableName));
            Write(file, types.Where(t => invalid.Contains(PropertyMap.Of(t).Table)).Select(t => PropertyMap.Of(t).Definition + ";"));
        }

        private static void Write(string file, IEnumerable<string> lines)
        {
            // Backslashes are normalized and the folder is created before the file is overwritten.
            file = file.Replace('\\', Path.DirectorySeparatorChar);
            string folder = Path.GetDirectoryName(Path.GetFullPath(file));
            Directory.CreateDirectory(folder);
            File.WriteAllLines(file, lines);
        }
    }
}
