using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TellaLin.Watcher.Resources
{
   /// <summary>
   /// Localized strings of the license-expired-view.
   /// </summary>
   [DebuggerNonUserCode]
   [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
   public class LicenseExpiredStrings
   {
      private static ResourceManager resourceMan;
      private static CultureInfo resourceCulture;

      internal LicenseExpiredStrings()
      {
      }

      [EditorBrowsable(EditorBrowsableState.Advanced)]
      public static ResourceManager ResourceManager
      {
         get
         {
            if (ReferenceEquals(resourceMan, null))
            {
               resourceMan = new ResourceManager("TellaLin.Watcher.Resources.LicenseExpiredStrings",
                                                 typeof(LicenseExpiredStrings).Assembly);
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

      public static string EnterLicenseData { get { return ResourceManager.GetString("EnterLicenseData", resourceCulture); } }
      public static string Information { get { return ResourceManager.GetString("Information", resourceCulture); } }
      public static string LicensedFor { get { return ResourceManager.GetString("LicensedFor", resourceCulture); } }
      public static string LicenseKey { get { return ResourceManager.GetString("LicenseKey", resourceCulture); } }
      public static string Step1 { get { return ResourceManager.GetString("Step1", resourceCulture); } }
      public static string Step2 { get { return ResourceManager.GetString("Step2", resourceCulture); } }
      public static string SubTitle { get { return ResourceManager.GetString("SubTitle", resourceCulture); } }
      public static string TellaLinOne_Url { get { return ResourceManager.GetString("TellaLinOne_Url", resourceCulture); } }
      public static string TellaLinPro_Url { get { return ResourceManager.GetString("TellaLinPro_Url", resourceCulture); } }
      public static string Title { get { return ResourceManager.GetString("Title", resourceCulture); } }
      public static string VisitStore { get { return ResourceManager.GetString("VisitStore", resourceCulture); } }
   }
}
