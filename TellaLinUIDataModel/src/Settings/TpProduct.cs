/*
 * Names the product lines; SelfEmployed is an alias of TellaLinOne.
 */
namespace TellaLin.UIDataModel.Settings
{
    public enum TpProduct
    {
        TellaLinPro,
        TellaLinOne,
        TellaLinTeam,
        SelfEmployed = TellaLinOne
    }
}
