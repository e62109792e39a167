/*
 * Wraps an untyped collection, such as the IList that ObjectMapper.Select returns, as
 * IEnumerable<T> by casting each item as it is enumerated; a null source acts as empty.
 */
using System.Collections;
using System.Collections.Generic;

namespace PrilaVia.Data.Util
{
    /// <summary>Presents an untyped collection as a sequence of T.</summary>
    public class ListAdapter<T> : IEnumerable<T>
    {
        private readonly IEnumerable source;

        public ListAdapter(IEnumerable source)
        {
            this.source = source ?? new T[0];
        }

        public IEnumerator<T> GetEnumerator()
        {
            foreach (object item in source)
            {
                // An item that isn't a T throws InvalidCastException only when enumeration reaches
                // it, not at construction.
                yield return (T)item;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
