/*
 * True only for a type assignable to baseType but not equal to it, so a type is not derived from
 * itself.
 */
using System;

namespace PrilaVia.Data.Util
{
    public static class ReflectionHelper
    {
        public static bool IsDerivedFrom(Type type, Type baseType)
        {
            return type != baseType && baseType.IsAssignableFrom(type);
        }
    }
}
