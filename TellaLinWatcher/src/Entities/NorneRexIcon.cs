/*
 * Options for where the watcher appears; unparseable setting text falls back to TaskBar.
 */
namespace TellaLin.Watcher.Entities {
    public enum NorneRexIcon {
        
        TaskBar,
        
        SysTray,
        
        /// <summary>
        /// Neither taskbar entry nor tray icon is shown.
        /// </summary>
        Hidden,
    }
}
