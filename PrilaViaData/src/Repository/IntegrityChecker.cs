/*
 * Compares each type's mapped columns with the columns its table actually has, giving one
 * IntegrityInfo per type in the given order. A type is valid only if every mapped column exists;
 * extra columns in the table don't matter. The mapper's persister must be a DatabasePersister for
 * the cast to succeed, and a missing table reports no columns, so it is invalid unless its type
 * maps none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrilaVia.Data.Database;

namespace PrilaVia.Data.Repository
{
    /// <summary>Checks that each mapped class has its table with every column.</summary>
    public class IntegrityChecker
    {
        public List<IntegrityInfo> CheckIntegrity(IEnumerable<Type> types, ObjectMapper mapper)
        {
            DatabasePersister persister = (DatabasePersister)mapper.Persister;
            return types.Select(type => new IntegrityInfo
                                            {
                                                TableName = PropertyMap.Of(type).Table,
                                                IsValid = PropertyMap.Of(type).Columns.All(c => persister.ExistingColumns(type).Contains(c.Name))
                                            }).ToList();
        }
    }
}
