using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TellaLin.Synchronize.Resources
{
   /// <summary>
   /// Localized strings of Synchronize (ChooseSynchronizationStrings.resx).
   /// </summary>
   [DebuggerNonUserCode]
   [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
   public class ChooseSynchronizationStrings
   {
      private static ResourceManager resourceMan;
      private static CultureInfo resourceCulture;

      internal ChooseSynchronizationStrings()
      {
      }

      [EditorBrowsable(EditorBrowsableState.Advanced)]
      public static ResourceManager ResourceManager
      {
         get
         {
            if (ReferenceEquals(resourceMan, null))
            {
               resourceMan = new ResourceManager("TellaLin.Synchronize.Resources.ChooseSynchronizationStrings", typeof(ChooseSynchronizationStrings).Assembly);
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
      public static string DownloadTimeEntries { get { return ResourceManager.GetString("DownloadTimeEntries", resourceCulture); } }
      public static string DownloadProjects { get { return ResourceManager.GetString("DownloadProjects", resourceCulture); } }
      public static string UploadTimeEntries { get { return ResourceManager.GetString("UploadTimeEntries", resourceCulture); } }
      public static string UploadProjects { get { return ResourceManager.GetString("UploadProjects", resourceCulture); } }
   }
}
