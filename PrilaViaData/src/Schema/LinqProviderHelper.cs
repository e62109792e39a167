/*
 * Generates C# source with one static method per type, named after the type's table, that loads
 * all its objects through ObjectMapper.Select and returns them as an IQueryable. The query
 * therefore runs over the list already loaded in memory, not in the database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PrilaVia.Data.Schema
{
    /// <summary>Writes a C# class that offers the objects of each mapped class as a query.</summary>
    public static class LinqProviderHelper
    {
        public static void CreateLinqProvider(string file, string className, IEnumerable<Type> types)
        {
            // className must be namespace-qualified: App.Data.Tables gives namespace App.Data and
            // class Tables; without a dot, LastIndexOf gives -1 and Substring(0, -1) throws.
            int dot = className.LastIndexOf('.');
            List<string> lines = new List<string>
                {
                    "using System.Linq;",
                    "using PrilaVia.Data;",
                    "",
                    "namespace " + className.Substring(0, dot),
                    "{",
                    "    public static class " + className.Substring(dot + 1),
                    "    {"
                };
            foreach (Type type in types)
            {
                lines.Add("        public static IQueryable<" + type.FullName + "> " + PropertyMap.Of(type).Table + "(ObjectMapper mapper)");
                lines.Add("        {");
                lines.Add("            return mapper.Select(typeof(" + type.FullName + "), null).Cast<" + type.FullName + ">().AsQueryable();");
                lines.Add("        }");
            }
            lines.Add("    }");
            lines.Add("}");
            // Backslashes are normalized and the folder is created, so a new path can be written;
            // an existing file is overwritten.
            file = file.Replace('\\', Path.DirectorySeparatorChar);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            File.WriteAllLines(file, lines);
        }
    }
}
