using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TellaLin.Synchronize.Resources
{
   /// <summary>
   /// Localized strings of Synchronize (ChooseTimeEntriesToUploadStrings.resx).
   /// </summary>
   [DebuggerNonUserCode]
   [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
   public class ChooseTimeEntriesToUploadStrings
   {
      private static ResourceManager resourceMan;
      private static CultureInfo resourceCulture;

      internal ChooseTimeEntriesToUploadStrings()
      {
      }

      [EditorBrowsable(EditorBrowsableState.Advanced)]
      public static ResourceManager ResourceManager
      {
         get
         {
            if (ReferenceEquals(resourceMan, null))
            {
               resourceMan = new ResourceManager("TellaLin.Synchronize.Resources.ChooseTimeEntriesToUploadStrings", typeof(ChooseTimeEntriesToUploadStrings).Assembly);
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
      public static string Profile { get { return ResourceManager.GetString("Profile", resourceCulture); } }
      public static string LastSynchronization { get { return ResourceManager.GetString("LastSynchronization", resourceCulture); } }
      public static string chkAllTimeEntries { get { return ResourceManager.GetString("chkAllTimeEntries", resourceCulture); } }
      public static string chkLastSynchronization { get { return ResourceManager.GetString("chkLastSynchronization", resourceCulture); } }
      public static string chkUserDefined { get { return ResourceManager.GetString("chkUserDefined", resourceCulture); } }
      public static string NoTimeEntriesFound { get { return ResourceManager.GetString("NoTimeEntriesFound", resourceCulture); } }
   }
}
