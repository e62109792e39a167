using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TellaLin.Synchronize.Resources
{
   /// <summary>
   /// Localized strings of Synchronize (UploadProjectStrings.resx).
   /// </summary>
   [DebuggerNonUserCode]
   [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
   public class UploadProjectStrings
   {
      private static ResourceManager resourceMan;
      private static CultureInfo resourceCulture;

      internal UploadProjectStrings()
      {
      }

      [EditorBrowsable(EditorBrowsableState.Advanced)]
      public static ResourceManager ResourceManager
      {
         get
         {
            if (ReferenceEquals(resourceMan, null))
            {
               resourceMan = new ResourceManager("TellaLin.Synchronize.Resources.UploadProjectStrings", typeof(UploadProjectStrings).Assembly);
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

      public static string Title { get { return ResourceManager.GetString("Title", resourceCulture); } }
      public static string Hint { get { return ResourceManager.GetString("Hint", resourceCulture); } }
      public static string EMailAddress { get { return ResourceManager.GetString("EMailAddress", resourceCulture); } }
      public static string AccessCode { get { return ResourceManager.GetString("AccessCode", resourceCulture); } }
      public static string ExpirationDate { get { return ResourceManager.GetString("ExpirationDate", resourceCulture); } }
   }
}
