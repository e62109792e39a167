/*
 * Derives, once per type, the table name and ordered column list the persisters use, and converts
 * values between property and column form. Of caches each map in a shared dictionary under a lock,
 * so the reflection over a type runs once per process. ToColumn and FromColumn are paired: what
 * one writes the other reads back, with simple values stored natively, as numbers or as ticks, and
 * other objects as XML text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace PrilaVia.Data
{
    /// <summary>
    /// The columns of a persisted class: its public read-write properties. Simple values are stored
    /// as they are; a nested object or array is stored as its XML serialization.
    /// </summary>
    public class PropertyMap
    {
        /// <summary>
        /// Shared by all callers and touched only inside Of's lock.
        /// </summary>
        private static readonly Dictionary<Type, PropertyMap> maps = new Dictionary<Type, PropertyMap>();

        private PropertyMap(Type type)
        {
            Type = type;
            Table = TableAttribute.NameOf(type);
            // A property is a column only if it is public, readable, writable, not indexed, not
            // named IsNew and not XmlIgnore'd; an interface-typed property, or an array or generic
            // whose element is an interface, is left out. Of duplicate names the first found is
            // kept, and OrderBy is stable, so Id moves to the front while the rest keep reflection
            // order.
            Columns = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && p.Name != "IsNew"
                            && !p.IsDefined(typeof(XmlIgnoreAttribute), true)
                            && (IsSimple(p.PropertyType) || !p.PropertyType.IsInterface && !IsInterfaceList(p.PropertyType)))
                .GroupBy(p => p.Name).Select(g => g.First())
                .OrderBy(p => p.Name == "Id" ? 0 : 1).ToList();
        }

        public Type Type { get; private set; }
        public string Table { get; private set; }
        public List<PropertyInfo> Columns { get; private set; }

        public static PropertyMap Of(Type type)
        {
            // The lock keeps two first calls for one type from building and inserting maps at the
            // same time.
            lock (maps)
            {
                PropertyMap map;
                if (!maps.TryGetValue(type, out map))
                    maps[type] = map = new PropertyMap(type);
                return map;
            }
        }

        /// <summary>The statement that creates the table.</summary>
        public string Definition
        {
            get
            {
                // For a class with a Guid Id and a string Name this gives CREATE TABLE IF NOT
                // EXISTS [T] ([Id] TEXT PRIMARY KEY, [Name] TEXT); an existing table is left as it
                // is, columns included.
                return "CREATE TABLE IF NOT EXISTS [" + Table + "] (" + string.Join(", ", Columns.Select(
                    p => "[" + p.Name + "] " + SqlType(p.PropertyType) + (p.Name == "Id" ? " PRIMARY KEY" : ""))) + ")";
            }
        }

        public static bool IsSimple(Type type)
        {
            // Nullable types count by their underlying type, so int? is simple like int.
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(Guid)
                   || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(decimal);
        }

        private static bool IsInterfaceList(Type type)
        {
            // Arrays are judged by element type and other generics by their first type argument
            // only: IFoo[] and List<IFoo> are interface lists, Dictionary<string, IFoo> is not.
            Type element = type.IsArray ? type.GetElementType()
                           : type.IsGenericType ? type.GetGenericArguments()[0] : null;
            return element != null && element.IsInterface;
        }

        public static string SqlType(Type type)
        {
            // Floating and decimal types give DOUBLE; integers, bools, enums, and DateTime and
            // TimeSpan (stored as ticks) give INTEGER; strings, Guids and XML-serialized objects
            // give TEXT.
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(double) || type == typeof(float) || type == typeof(decimal))
                return "DOUBLE";
            if (type.IsPrimitive || type.IsEnum || type == typeof(DateTime) || type == typeof(TimeSpan))
                return "INTEGER";
            return "TEXT";
        }

        /// <summary>The value as it is stored in a column.</summary>
        public static object ToColumn(object value)
        {
            if (value == null)
                return DBNull.Value;
            Type type = value.GetType();
            if (type == typeof(Guid) || type == typeof(string))
                return value.ToString();
            if (type == typeof(DateTime))
                return ((DateTime)value).Ticks;
            if (type == typeof(TimeSpan))
                return ((TimeSpan)value).Ticks;
            // Enums and bools are stored as Int64, e.g. true as 1, matching their INTEGER column.
            if (type.IsEnum || type == typeof(bool))
                return Convert.ToInt64(value);
            // Decimal and float are stored as double, matching their DOUBLE column.
            if (type == typeof(decimal) || type == typeof(float))
                return Convert.ToDouble(value);
            if (IsSimple(type))
                return value;
            // Anything not simple becomes its XmlSerializer text, which needs a public type with a
            // public parameterless constructor.
            XmlSerializer serializer = new XmlSerializer(type);
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, value);
                return writer.ToString();
            }
        }

        /// <summary>The stored column value as a value of the property's type.</summary>
        public static object FromColumn(object value, Type propertyType)
        {
            // A stored NULL comes back as null whatever the property type.
            if (value == null || value is DBNull)
                return null;
            Type type = Nullable.GetUnderlyingType(propertyType) ?? propertyType;
            if (type == typeof(Guid))
                return new Guid(value.ToString());
            // Only ticks are stored, so a DateTime comes back with DateTimeKind.Unspecified.
            if (type == typeof(DateTime))
                return new DateTime(Convert.ToInt64(value));
            if (type == typeof(TimeSpan))
                return new TimeSpan(Convert.ToInt64(value));
            if (type.IsEnum)
                return Enum.ToObject(type, Convert.ToInt64(value));
            // ChangeType turns what SQLite returns, such as an Int64 or a double, into the
            // property's type, e.g. 1L into true for a bool or into an int.
            if (IsSimple(type))
                return Convert.ChangeType(value, type);
            using (StringReader reader = new StringReader(value.ToString()))
                return new XmlSerializer(type).Deserialize(reader);
        }
    }
}
