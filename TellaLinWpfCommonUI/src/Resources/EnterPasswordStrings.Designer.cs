using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TellaLin.Wpf.Common.UI.Resources
{
   /// <summary>
   /// Localized strings of the enter-password-view.
   /// </summary>
   [DebuggerNonUserCode]
   [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
   public class EnterPasswordStrings
   {
      private static ResourceManager resourceMan;
      private static CultureInfo resourceCulture;

      internal EnterPasswordStrings()
      {
      }

      [EditorBrowsable(EditorBrowsableState.Advanced)]
      public static ResourceManager ResourceManager
      {
         get
         {
            if (ReferenceEquals(resourceMan, null))
            {
               resourceMan = new ResourceManager("TellaLin.Wpf.Common.UI.Resources.EnterPasswordStrings",
                                                 typeof(EnterPasswordStrings).Assembly);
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
      public static string AppBar_Ok { get { return ResourceManager.GetString("AppBar_Ok", resourceCulture); } }
      public static string LogonName { get { return ResourceManager.GetString("LogonName", resourceCulture); } }
      public static string Password { get { return ResourceManager.GetString("Password", resourceCulture); } }
      public static string SubTitle { get { return ResourceManager.GetString("SubTitle", resourceCulture); } }
      public static string Title { get { return ResourceManager.GetString("Title", resourceCulture); } }
   }
}
