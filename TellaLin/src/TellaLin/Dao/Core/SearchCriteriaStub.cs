/*
 * Base for search criteria, adding nothing to the audit entity.
 */
using System;

namespace TellaLin.Dao.Core
{
    [Serializable]
    public class SearchCriteriaStub : AuditEntityStub, ISearchCriteria
    {
    }
}
