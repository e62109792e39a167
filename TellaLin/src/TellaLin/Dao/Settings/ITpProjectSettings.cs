/*
 * Declares a settings entity with a single switch, InstantProjectCreation.
 */
using TellaLin.Dao.Core;

namespace TellaLin.Dao.Settings
{
    public interface ITpProjectSettings : IEntity
    {
        bool InstantProjectCreation { get; set; }
    }
}
