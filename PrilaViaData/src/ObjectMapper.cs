/*
 * Routes saves, selects and deletes to the IPersister it was given, passing its object factory to
 * selects so the persister can create the objects it fills; a UniversalFactory is used when none
 * is given. It also exposes a SchemaWriter bound to the same persister and an IntegrityChecker.
 * Dispose disposes the persister, which for an XmlPersister is when the file is written.
 */
using System;
using System.Collections;
using PrilaVia.Data.Repository;
using PrilaVia.Data.Schema;

namespace PrilaVia.Data
{
    /// <summary>Saves, selects and deletes objects through a persister.</summary>
    public class ObjectMapper : IDisposable
    {
        private readonly IObjectFactory factory;
        private readonly IPersister persister;

        public ObjectMapper(IPersister persister)
            : this(new UniversalFactory(), persister)
        {
        }

        public ObjectMapper(IObjectFactory factory, IPersister persister)
        {
            this.factory = factory;
            this.persister = persister;
            Schema = new SchemaWriter(persister);
            Integrity = new IntegrityChecker();
        }

        public IPersister Persister
        {
            get { return persister; }
        }

        public double DatabaseVersion { get; set; }
        public SchemaWriter Schema { get; private set; }
        public IntegrityChecker Integrity { get; private set; }

        public void Save(object item)
        {
            persister.Save(item);
        }

        /// <summary>The objects of a type; criteria are null (all) or an object whose properties must equal the columns of that name.</summary>
        public IList Select(Type type, object criteria)
        {
            return persister.Select(type, criteria, factory);
        }

        public IList FlatSelect(Type type, object criteria)
        {
            // Gives exactly the same result as Select.
            return Select(type, criteria);
        }

        public int Delete(Type type, object criteria)
        {
            return persister.Delete(type, criteria);
        }

        public void Dispose()
        {
            persister.Dispose();
        }
    }
}
