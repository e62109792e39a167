/*
 * Holds whether to ask on close and the standard report name.
 */
namespace TellaLin.UIDataModel.Settings
{
    public interface IRegTpClientSettings
    {
        bool AskOnClose { get; set; }
        string StandardReport { get; set; }
    }
}
