/*
 * Marker interface for search criteria, which are themselves entities.
 */
namespace TellaLin.Dao.Core
{
    public interface ISearchCriteria : IEntity
    {
    }
}
