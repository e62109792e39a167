/*
 * Describes the proxy values an implementer stores: whether a proxy is used, its host and port,
 * and the credentials.
 */
namespace TellaLin.UIDataModel.Settings
{
    public interface IRegProxySettings
    {
        bool UseProxySettings { get; set; }
        string ProxyHost { get; set; }
        int ProxyPort { get; set; }
        string Domain { get; set; }
        string User { get; set; }
        string Password { get; set; }
    }
}
