using TellaLin.Wpf.Common.UI.Core;

namespace TellaLin.Synchronize.Core
{
    /// <summary>
    /// The base of Synchronize's own view models that are not wizard pages (the window's SynchronizeViewModel):
    /// they set themselves up in Initialize and take no page data.
    /// </summary>
    public class MelneTixViewModelBase : TpViewModelBase
    {
        public override void Initialize()
        {
        }

        public override void InitializePage(object extraData)
        {
        }
    }
}
