using System;

namespace PrilaVia.Data
{
    /// <summary>Creates any class with a public parameterless constructor.</summary>
    public class UniversalFactory : IObjectFactory
    {
        public object Create(Type type)
        {
            return Activator.CreateInstance(type);
        }
    }
}
