using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TellaLin.Studio.Resources
{
   /// <summary>
   /// Localized strings of the start view.
   /// </summary>
   [DebuggerNonUserCode]
   [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
   public class StartStrings
   {
      private static ResourceManager resourceMan;
      private static CultureInfo resourceCulture;

      internal StartStrings()
      {
      }

      [EditorBrowsable(EditorBrowsableState.Advanced)]
      public static ResourceManager ResourceManager
      {
         get
         {
            if (ReferenceEquals(resourceMan, null))
            {
               resourceMan = new ResourceManager("TellaLin.Studio.Resources.StartStrings",
                                                 typeof(StartStrings).Assembly);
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

      public static string FullScreen { get { return ResourceManager.GetString("FullScreen", resourceCulture); } }
      public static string NoUserProfileEnabled { get { return ResourceManager.GetString("NoUserProfileEnabled", resourceCulture); } }
      public static string PasswordMismatch { get { return ResourceManager.GetString("PasswordMismatch", resourceCulture); } }
      public static string Sizeable { get { return ResourceManager.GetString("Sizeable", resourceCulture); } }
      public static string SubTitle { get { return ResourceManager.GetString("SubTitle", resourceCulture); } }
      public static string Title { get { return ResourceManager.GetString("Title", resourceCulture); } }
   }
}
