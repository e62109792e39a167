/*
 * Exports users by user columns through the generic export contract.
 */
using TellaLin.Dao.Users;
using TellaLin.UIDataModel.Grids;

namespace TellaLin.ClientInterfaces.ExportService
{
    public interface IUserExportService : IExportService<UserColumn, IUser>
    {
    }
}
