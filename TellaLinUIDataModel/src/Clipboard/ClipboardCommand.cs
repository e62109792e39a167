/*
 * Names the clipboard operations; Cut shares Move's value, so the two compare equal.
 */
namespace TellaLin.UIDataModel.Clipboard
{
    public enum ClipboardCommand
    {
        None,
        Move,
        Copy,
        Cut = Move
    }
}
