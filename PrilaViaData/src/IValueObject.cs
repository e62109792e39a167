using TellaLin.Dao.Core;

namespace PrilaVia.Data
{
    /// <summary>An object the mapper persists, identified by its Id.</summary>
    public interface IValueObject : IEntity
    {
    }
}
