using System;

namespace PrilaVia.Data
{
    /// <summary>Creates the objects a mapper fills.</summary>
    public interface IObjectFactory
    {
        object Create(Type type);
    }
}
