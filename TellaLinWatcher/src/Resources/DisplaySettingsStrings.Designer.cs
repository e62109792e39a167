using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TellaLin.Watcher.Resources
{
   /// <summary>
   /// Localized strings of the display settings view.
   /// </summary>
   [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
   [DebuggerNonUserCode]
   public class DisplaySettingsStrings
   {
      private static ResourceManager resourceMan;
      private static CultureInfo resourceCulture;

      internal DisplaySettingsStrings()
      {
      }

      [EditorBrowsable(EditorBrowsableState.Advanced)]
      public static ResourceManager ResourceManager
      {
         get
         {
            if (ReferenceEquals(resourceMan, null))
            {
               resourceMan = new ResourceManager("TellaLin.Watcher.Resources.DisplaySettingsStrings",
                                                 typeof(DisplaySettingsStrings).Assembly);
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

      public static string ActiveScreen { get { return ResourceManager.GetString("ActiveScreen", resourceCulture); } }
      public static string AnimationDuration { get { return ResourceManager.GetString("AnimationDuration", resourceCulture); } }
      public static string DockedTo_Left { get { return ResourceManager.GetString("DockedTo_Left", resourceCulture); } }
      public static string DockedTo_Right { get { return ResourceManager.GetString("DockedTo_Right", resourceCulture); } }
      public static string HideIcon { get { return ResourceManager.GetString("HideIcon", resourceCulture); } }
      public static string Hint_AlwaysOff { get { return ResourceManager.GetString("Hint_AlwaysOff", resourceCulture); } }
      public static string Hint_Fixed { get { return ResourceManager.GetString("Hint_Fixed", resourceCulture); } }
      public static string Hint_TouchFriendly { get { return ResourceManager.GetString("Hint_TouchFriendly", resourceCulture); } }
      public static string MagicKey { get { return ResourceManager.GetString("MagicKey", resourceCulture); } }
      public static string Milliseconds { get { return ResourceManager.GetString("Milliseconds", resourceCulture); } }
      public static string Opacity { get { return ResourceManager.GetString("Opacity", resourceCulture); } }
      public static string Option_DockedTo { get { return ResourceManager.GetString("Option_DockedTo", resourceCulture); } }
      public static string Option_PinStyle { get { return ResourceManager.GetString("Option_PinStyle", resourceCulture); } }
      public static string Percent { get { return ResourceManager.GetString("Percent", resourceCulture); } }
      public static string PinStyle_AlwaysOff { get { return ResourceManager.GetString("PinStyle_AlwaysOff", resourceCulture); } }
      public static string PinStyle_Fixed { get { return ResourceManager.GetString("PinStyle_Fixed", resourceCulture); } }
      public static string PinStyle_TouchFriendly { get { return ResourceManager.GetString("PinStyle_TouchFriendly", resourceCulture); } }
      public static string Screen1 { get { return ResourceManager.GetString("Screen1", resourceCulture); } }
      public static string Screen10 { get { return ResourceManager.GetString("Screen10", resourceCulture); } }
      public static string Screen11 { get { return ResourceManager.GetString("Screen11", resourceCulture); } }
      public static string Screen12 { get { return ResourceManager.GetString("Screen12", resourceCulture); } }
      public static string Screen2 { get { return ResourceManager.GetString("Screen2", resourceCulture); } }
      public static string Screen3 { get { return ResourceManager.GetString("Screen3", resourceCulture); } }
      public static string Screen4 { get { return ResourceManager.GetString("Screen4", resourceCulture); } }
      public static string Screen5 { get { return ResourceManager.GetString("Screen5", resourceCulture); } }
      public static string Screen6 { get { return ResourceManager.GetString("Screen6", resourceCulture); } }
      public static string Screen7 { get { return ResourceManager.GetString("Screen7", resourceCulture); } }
      public static string Screen8 { get { return ResourceManager.GetString("Screen8", resourceCulture); } }
      public static string Screen9 { get { return ResourceManager.GetString("Screen9", resourceCulture); } }
      public static string ShowOnActivate { get { return ResourceManager.GetString("ShowOnActivate", resourceCulture); } }
      public static string SlideInLatency { get { return ResourceManager.GetString("SlideInLatency", resourceCulture); } }
      public static string SubTitle { get { return ResourceManager.GetString("SubTitle", resourceCulture); } }
      public static string SysTrayIcon { get { return ResourceManager.GetString("SysTrayIcon", resourceCulture); } }
      public static string TaskBarIcon { get { return ResourceManager.GetString("TaskBarIcon", resourceCulture); } }
      public static string Title { get { return ResourceManager.GetString("Title", resourceCulture); } }
      public static string Title_Settings { get { return ResourceManager.GetString("Title_Settings", resourceCulture); } }
      public static string NorneRexIconTitle { get { return ResourceManager.GetString("NorneRexIconTitle", resourceCulture); } }
   }
}
