using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TellaLin.Wpf.Common.UI.Resources
{
   /// <summary>
   /// Localized strings of the edit-active-time-entry-view.
   /// </summary>
   [DebuggerNonUserCode]
   [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
   public class EditActiveTimeEntryStrings
   {
      private static ResourceManager resourceMan;
      private static CultureInfo resourceCulture;

      internal EditActiveTimeEntryStrings()
      {
      }

      [EditorBrowsable(EditorBrowsableState.Advanced)]
      public static ResourceManager ResourceManager
      {
         get
         {
            if (ReferenceEquals(resourceMan, null))
            {
               resourceMan = new ResourceManager("TellaLin.Wpf.Common.UI.Resources.EditActiveTimeEntryStrings",
                                                 typeof(EditActiveTimeEntryStrings).Assembly);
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

      public static string AppBar_Cancel { get { return ResourceManager.GetString("AppBar_Cancel", resourceCulture); } }
      public static string AppBar_RemoveTask { get { return ResourceManager.GetString("AppBar_RemoveTask", resourceCulture); } }
      public static string AppBar_Save { get { return ResourceManager.GetString("AppBar_Save", resourceCulture); } }
      public static string BreakTime { get { return ResourceManager.GetString("BreakTime", resourceCulture); } }
      public static string Description { get { return ResourceManager.GetString("Description", resourceCulture); } }
      public static string LogonTime { get { return ResourceManager.GetString("LogonTime", resourceCulture); } }
      public static string Project { get { return ResourceManager.GetString("Project", resourceCulture); } }
      public static string SubTitle { get { return ResourceManager.GetString("SubTitle", resourceCulture); } }
      public static string Task { get { return ResourceManager.GetString("Task", resourceCulture); } }
      public static string Title { get { return ResourceManager.GetString("Title", resourceCulture); } }
   }
}
