using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TellaLin.Synchronize.Resources
{
   /// <summary>
   /// Localized strings of Synchronize (ChooseProjectsToUploadStrings.resx).
   /// </summary>
   [DebuggerNonUserCode]
   [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
   public class ChooseProjectsToUploadStrings
   {
      private static ResourceManager resourceMan;
      private static CultureInfo resourceCulture;

      internal ChooseProjectsToUploadStrings()
      {
      }

      [EditorBrowsable(EditorBrowsableState.Advanced)]
      public static ResourceManager ResourceManager
      {
         get
         {
            if (ReferenceEquals(resourceMan, null))
            {
               resourceMan = new ResourceManager("TellaLin.Synchronize.Resources.ChooseProjectsToUploadStrings", typeof(ChooseProjectsToUploadStrings).Assembly);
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
      public static string AvailableProjects { get { return ResourceManager.GetString("AvailableProjects", resourceCulture); } }
      public static string ProjectsToUpload { get { return ResourceManager.GetString("ProjectsToUpload", resourceCulture); } }
      public static string AddAll { get { return ResourceManager.GetString("AddAll", resourceCulture); } }
   }
}
