/*
 * Copies objects into a new instance of a derived class by reading the properties of the source's
 * static type. For an interface, that means its own properties and those of every interface it
 * extends. It also turns sequences into lists or observable collections.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;

namespace PrilaVia.Utils
{
    /// <summary>Copies objects into a given class through the properties of the interface they share.</summary>
    public static class ObjectHelper
    {
        /// <summary>
        /// TTarget must derive from TSource and have a parameterless constructor. A null source
        /// gives default(TTarget), which is null for a class.
        /// </summary>
        public static TTarget Clone<TTarget, TSource>(this TSource source) where TTarget : TSource, new()
        {
            if (source == null)
                return default(TTarget);

            TTarget target = new TTarget();
            foreach (PropertyInfo property in InterfaceProperties(typeof(TSource)))
            {
                // Read-only, write-only and indexed properties are skipped. Reference values are
                // shared between source and copy, not deep-copied.
                if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                    property.SetValue(target, property.GetValue(source, null), null);
            }
            return target;
        }

        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> source)
        {
            return new ObservableCollection<T>(source);
        }

        public static List<TTarget> CloneCollection<TTarget, TSource>(this IEnumerable<TSource> source) where TTarget : TSource, new()
        {
            if (source == null)
                return new List<TTarget>();
            return source.Select(item => Clone<TTarget, TSource>(item)).ToList();
        }

        private static IEnumerable<PropertyInfo> InterfaceProperties(Type type)
        {
            if (!type.IsInterface)
                return type.GetProperties(BindingFlags.Public | BindingFlags.Instance);
            // GetProperties on an interface type leaves out the members of the interfaces it
            // inherits, so they are added here.
            return new[] { type }.Concat(type.GetInterfaces()).SelectMany(t => t.GetProperties());
        }
    }
}
