using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TellaLin.Watcher.Resources
{
   /// <summary>
   /// Localized strings of the edit-projects-view.
   /// </summary>
   [DebuggerNonUserCode]
   [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
   public class EditProjectsStrings
   {
      private static ResourceManager resourceMan;
      private static CultureInfo resourceCulture;

      internal EditProjectsStrings()
      {
      }

      [EditorBrowsable(EditorBrowsableState.Advanced)]
      public static ResourceManager ResourceManager
      {
         get
         {
            if (ReferenceEquals(resourceMan, null))
            {
               resourceMan = new ResourceManager("TellaLin.Watcher.Resources.EditProjectsStrings",
                                                 typeof(EditProjectsStrings).Assembly);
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

      public static string AppBar_NewEntry { get { return ResourceManager.GetString("AppBar_NewEntry", resourceCulture); } }
      public static string Check_ShowDeletedProjects { get { return ResourceManager.GetString("Check_ShowDeletedProjects", resourceCulture); } }
      public static string HowToAddProject { get { return ResourceManager.GetString("HowToAddProject", resourceCulture); } }
      public static string HowToAddTask { get { return ResourceManager.GetString("HowToAddTask", resourceCulture); } }
      public static string Menu_DeleteProjects { get { return ResourceManager.GetString("Menu_DeleteProjects", resourceCulture); } }
      public static string Menu_DeleteTasks { get { return ResourceManager.GetString("Menu_DeleteTasks", resourceCulture); } }
      public static string SubTitle { get { return ResourceManager.GetString("SubTitle", resourceCulture); } }
      public static string TabItem_Projects { get { return ResourceManager.GetString("TabItem_Projects", resourceCulture); } }
      public static string TabItem_Tasks { get { return ResourceManager.GetString("TabItem_Tasks", resourceCulture); } }
      public static string Title { get { return ResourceManager.GetString("Title", resourceCulture); } }
   }
}
