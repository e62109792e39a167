/*
 * Search criteria that add a row window: first row, last row and row count.
 */
using System;

namespace TellaLin.Dao.Core
{
    [Serializable]
    public class PagingContextStub : SearchCriteriaStub, IPagingContext
    {
        public int FirstRow { get; set; }
        public int LastRow { get; set; }
        public int RowCount { get; set; }
    }
}
