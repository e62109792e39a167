/*
 * Reuses the trial-expired license entry behavior unchanged under a separate type.
 */
namespace TellaLin.Watcher.ViewModels
{
    public class LicenseExpiredViewModel : TrialLicenseExpiredViewModel
    {
    }
}
