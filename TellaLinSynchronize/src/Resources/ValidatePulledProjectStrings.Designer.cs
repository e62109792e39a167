using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TellaLin.Synchronize.Resources
{
   /// <summary>
   /// Localized strings of Synchronize (ValidatePulledProjectStrings.resx).
   /// </summary>
   [DebuggerNonUserCode]
   [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
   public class ValidatePulledProjectStrings
   {
      private static ResourceManager resourceMan;
      private static CultureInfo resourceCulture;

      internal ValidatePulledProjectStrings()
      {
      }

      [EditorBrowsable(EditorBrowsableState.Advanced)]
      public static ResourceManager ResourceManager
      {
         get
         {
            if (ReferenceEquals(resourceMan, null))
            {
               resourceMan = new ResourceManager("TellaLin.Synchronize.Resources.ValidatePulledProjectStrings", typeof(ValidatePulledProjectStrings).Assembly);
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
      public static string Projects { get { return ResourceManager.GetString("Projects", resourceCulture); } }
      public static string CommonTasks { get { return ResourceManager.GetString("CommonTasks", resourceCulture); } }
   }
}
