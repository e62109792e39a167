/*
 * Emptiness tests for Guid, DateTime and string values, and id lookups over entity collections.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace TellaLin.Dao.Core
{
    public static class TypeHelper
    {
        public static bool IsEmpty(this Guid value)
        {
            return value == Guid.Empty;
        }

        public static bool IsEmpty(DateTime value)
        {
            return value == DateTime.MinValue;
        }

        public static bool IsEmpty(string value)
        {
            // Strings made only of whitespace also count as empty.
            return string.IsNullOrEmpty(value) || value.Trim().Length == 0;
        }

        public static object MatchSourceInList(IEnumerable list, IEntity source)
        {
            // Matches by Id alone and skips items that are not entities. Returns null when nothing
            // matches.
            return list.OfType<IEntity>().FirstOrDefault(entity => entity.Id == source.Id);
        }

        public static List<Guid> ExtractIds<T>(IEnumerable<T> entities) where T : IEntity
        {
            // Keeps the input's order and any duplicate ids.
            return entities.Select(entity => entity.Id).ToList();
        }
    }
}
