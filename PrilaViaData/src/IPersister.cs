using System;
using System.Collections;

namespace PrilaVia.Data
{
    /// <summary>Where a mapper keeps its objects: a database or an XML file.</summary>
    public interface IPersister : IDisposable
    {
        void Save(object item);
        IList Select(Type type, object criteria, IObjectFactory factory);
        int Delete(Type type, object criteria);
    }
}
