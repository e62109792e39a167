using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TellaLin.Studio.Resources
{
   /// <summary>
   /// Localized strings of the closing view.
   /// </summary>
   [DebuggerNonUserCode]
   [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
   public class StudioClosingStrings
   {
      private static ResourceManager resourceMan;
      private static CultureInfo resourceCulture;

      internal StudioClosingStrings()
      {
      }

      [EditorBrowsable(EditorBrowsableState.Advanced)]
      public static ResourceManager ResourceManager
      {
         get
         {
            if (ReferenceEquals(resourceMan, null))
            {
               resourceMan = new ResourceManager("TellaLin.Studio.Resources.StudioClosingStrings",
                                                 typeof(StudioClosingStrings).Assembly);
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

      public static string IncorrectPassword { get { return ResourceManager.GetString("IncorrectPassword", resourceCulture); } }
   }
}
