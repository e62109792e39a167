using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TellaLin.Watcher.Resources
{
   /// <summary>
   /// Localized strings of the stop-watch-view.
   /// </summary>
   [DebuggerNonUserCode]
   [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
   public class StopWatchStrings
   {
      private static ResourceManager resourceMan;
      private static CultureInfo resourceCulture;

      internal StopWatchStrings()
      {
      }

      [EditorBrowsable(EditorBrowsableState.Advanced)]
      public static ResourceManager ResourceManager
      {
         get
         {
            if (ReferenceEquals(resourceMan, null))
            {
               resourceMan = new ResourceManager("TellaLin.Watcher.Resources.StopWatchStrings",
                                                 typeof(StopWatchStrings).Assembly);
            }
            return resourceMan;
         }
      }

      [EditorBrowsable(EditorBrowsableState.Advanced)]
      public static CultureInfo Culture
      {
         get { return resourceCulture; }
         set { resourceCulture = value; }
      }

      public static string AccountNotSecured { get { return ResourceManager.GetString("AccountNotSecured", resourceCulture); } }
      public static string AppBar_Cancel { get { return ResourceManager.GetString("AppBar_Cancel", resourceCulture); } }
      public static string AppBar_Delete { get { return ResourceManager.GetString("AppBar_Delete", resourceCulture); } }
      public static string AppBar_KeepEntries { get { return ResourceManager.GetString("AppBar_KeepEntries", resourceCulture); } }
      public static string AppBar_NewEntry { get { return ResourceManager.GetString("AppBar_NewEntry", resourceCulture); } }
      public static string AppBar_Pause { get { return ResourceManager.GetString("AppBar_Pause", resourceCulture); } }
      public static string AppBar_Start { get { return ResourceManager.GetString("AppBar_Start", resourceCulture); } }
      public static string AppBar_Stop { get { return ResourceManager.GetString("AppBar_Stop", resourceCulture); } }
      public static string Menu_Close { get { return ResourceManager.GetString("Menu_Close", resourceCulture); } }
      public static string Menu_Configuration { get { return ResourceManager.GetString("Menu_Configuration", resourceCulture); } }
      public static string Menu_DisplaySettings { get { return ResourceManager.GetString("Menu_DisplaySettings", resourceCulture); } }
      public static string Menu_EditProjects { get { return ResourceManager.GetString("Menu_EditProjects", resourceCulture); } }
      public static string Project { get { return ResourceManager.GetString("Project", resourceCulture); } }
      public static string Task { get { return ResourceManager.GetString("Task", resourceCulture); } }
      public static string Title { get { return ResourceManager.GetString("Title", resourceCulture); } }
      public static string Today { get { return ResourceManager.GetString("Today", resourceCulture); } }
      public static string ToolTip_NotActivated { get { return ResourceManager.GetString("ToolTip_NotActivated", resourceCulture); } }
      public static string ToolTip_Pause { get { return ResourceManager.GetString("ToolTip_Pause", resourceCulture); } }
      public static string ToolTip_Project { get { return ResourceManager.GetString("ToolTip_Project", resourceCulture); } }
      public static string ToolTip_Working { get { return ResourceManager.GetString("ToolTip_Working", resourceCulture); } }
   }
}
