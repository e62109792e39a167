/*
 * Resolves the name a class is stored under: the [Table] name if one is given, otherwise the class
 * name with a trailing Stub dropped, e.g. CustomerStub becomes Customer.
 */
using System;

namespace PrilaVia.Data
{
    /// <summary>Names the table (or XML element) a class is stored in.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TableAttribute : Attribute
    {
        public TableAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public static string NameOf(Type type)
        {
            // This overload of GetCustomAttribute also searches base classes, so a subclass
            // inherits its base's table name.
            TableAttribute table = (TableAttribute)GetCustomAttribute(type, typeof(TableAttribute));
            if (table != null)
                return table.Name;
            return type.Name.EndsWith("Stub") ? type.Name.Substring(0, type.Name.Length - 4) : type.Name;
        }
    }
}
