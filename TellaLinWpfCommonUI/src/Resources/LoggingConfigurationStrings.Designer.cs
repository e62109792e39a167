using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TellaLin.Wpf.Common.UI.Resources
{
   /// <summary>
   /// Localized strings of the logging-configuration-view.
   /// </summary>
   [DebuggerNonUserCode]
   [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
   public class LoggingConfigurationStrings
   {
      private static ResourceManager resourceMan;
      private static CultureInfo resourceCulture;

      internal LoggingConfigurationStrings()
      {
      }

      [EditorBrowsable(EditorBrowsableState.Advanced)]
      public static ResourceManager ResourceManager
      {
         get
         {
            if (ReferenceEquals(resourceMan, null))
            {
               resourceMan = new ResourceManager("TellaLin.Wpf.Common.UI.Resources.LoggingConfigurationStrings",
                                                 typeof(LoggingConfigurationStrings).Assembly);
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
      public static string AppBar_Save { get { return ResourceManager.GetString("AppBar_Save", resourceCulture); } }
      public static string InstantLogging { get { return ResourceManager.GetString("InstantLogging", resourceCulture); } }
      public static string List_DoNotRemind { get { return ResourceManager.GetString("List_DoNotRemind", resourceCulture); } }
      public static string List_LockDirectClose { get { return ResourceManager.GetString("List_LockDirectClose", resourceCulture); } }
      public static string List_LockWait10Minutes { get { return ResourceManager.GetString("List_LockWait10Minutes", resourceCulture); } }
      public static string List_LockWait15Minutes { get { return ResourceManager.GetString("List_LockWait15Minutes", resourceCulture); } }
      public static string List_LockWait30Minutes { get { return ResourceManager.GetString("List_LockWait30Minutes", resourceCulture); } }
      public static string List_LockWait5Minutes { get { return ResourceManager.GetString("List_LockWait5Minutes", resourceCulture); } }
      public static string List_LockWait6Hours { get { return ResourceManager.GetString("List_LockWait6Hours", resourceCulture); } }
      public static string List_Precision10Minutes { get { return ResourceManager.GetString("List_Precision10Minutes", resourceCulture); } }
      public static string List_Precision15Minutes { get { return ResourceManager.GetString("List_Precision15Minutes", resourceCulture); } }
      public static string List_Precision1Minute { get { return ResourceManager.GetString("List_Precision1Minute", resourceCulture); } }
      public static string List_Precision30Minutes { get { return ResourceManager.GetString("List_Precision30Minutes", resourceCulture); } }
      public static string List_Precision5Minutes { get { return ResourceManager.GetString("List_Precision5Minutes", resourceCulture); } }
      public static string List_Remind15Minutes { get { return ResourceManager.GetString("List_Remind15Minutes", resourceCulture); } }
      public static string List_Remind30Minutes { get { return ResourceManager.GetString("List_Remind30Minutes", resourceCulture); } }
      public static string List_Remind60Minutes { get { return ResourceManager.GetString("List_Remind60Minutes", resourceCulture); } }
      public static string MaxTimeOfInactivity { get { return ResourceManager.GetString("MaxTimeOfInactivity", resourceCulture); } }
      public static string RemindUser { get { return ResourceManager.GetString("RemindUser", resourceCulture); } }
      public static string RoundTo { get { return ResourceManager.GetString("RoundTo", resourceCulture); } }
      public static string SimplifiedBreakTimeLogging { get { return ResourceManager.GetString("SimplifiedBreakTimeLogging", resourceCulture); } }
      public static string SubTitle { get { return ResourceManager.GetString("SubTitle", resourceCulture); } }
      public static string Title { get { return ResourceManager.GetString("Title", resourceCulture); } }
   }
}
