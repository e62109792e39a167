using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TellaLin.Watcher.Resources
{
   /// <summary>
   /// Localized strings of the edit-project-view.
   /// </summary>
   [DebuggerNonUserCode]
   [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
   public class EditProjectStrings
   {
      private static ResourceManager resourceMan;
      private static CultureInfo resourceCulture;

      internal EditProjectStrings()
      {
      }

      [EditorBrowsable(EditorBrowsableState.Advanced)]
      public static ResourceManager ResourceManager
      {
         get
         {
            if (ReferenceEquals(resourceMan, null))
            {
               resourceMan = new ResourceManager("TellaLin.Watcher.Resources.EditProjectStrings",
                                                 typeof(EditProjectStrings).Assembly);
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

      public static string Accounting { get { return ResourceManager.GetString("Accounting", resourceCulture); } }
      public static string AppBar_NewEntry { get { return ResourceManager.GetString("AppBar_NewEntry", resourceCulture); } }
      public static string AppBar_Remove { get { return ResourceManager.GetString("AppBar_Remove", resourceCulture); } }
      public static string BackColor { get { return ResourceManager.GetString("BackColor", resourceCulture); } }
      public static string Basics { get { return ResourceManager.GetString("Basics", resourceCulture); } }
      public static string Billable { get { return ResourceManager.GetString("Billable", resourceCulture); } }
      public static string Completed { get { return ResourceManager.GetString("Completed", resourceCulture); } }
      public static string ContractPeriod { get { return ResourceManager.GetString("ContractPeriod", resourceCulture); } }
      public static string Currency { get { return ResourceManager.GetString("Currency", resourceCulture); } }
      public static string DeleteProject { get { return ResourceManager.GetString("DeleteProject", resourceCulture); } }
      public static string DeleteQuery { get { return ResourceManager.GetString("DeleteQuery", resourceCulture); } }
      public static string Description { get { return ResourceManager.GetString("Description", resourceCulture); } }
      public static string EndDateHeader { get { return ResourceManager.GetString("EndDateHeader", resourceCulture); } }
      public static string ForeColor { get { return ResourceManager.GetString("ForeColor", resourceCulture); } }
      public static string HowToAddTask { get { return ResourceManager.GetString("HowToAddTask", resourceCulture); } }
      public static string MaxWorkingTime { get { return ResourceManager.GetString("MaxWorkingTime", resourceCulture); } }
      public static string PricePerHour { get { return ResourceManager.GetString("PricePerHour", resourceCulture); } }
      public static string ProjectName { get { return ResourceManager.GetString("ProjectName", resourceCulture); } }
      public static string StartDate { get { return ResourceManager.GetString("StartDate", resourceCulture); } }
      public static string StartDateHeader { get { return ResourceManager.GetString("StartDateHeader", resourceCulture); } }
      public static string SubTitle { get { return ResourceManager.GetString("SubTitle", resourceCulture); } }
      public static string TabItem_Basics { get { return ResourceManager.GetString("TabItem_Basics", resourceCulture); } }
      public static string TabItem_Details { get { return ResourceManager.GetString("TabItem_Details", resourceCulture); } }
      public static string TabItem_Tasks { get { return ResourceManager.GetString("TabItem_Tasks", resourceCulture); } }
      public static string TimeFrame { get { return ResourceManager.GetString("TimeFrame", resourceCulture); } }
      public static string Title { get { return ResourceManager.GetString("Title", resourceCulture); } }
      public static string To { get { return ResourceManager.GetString("To", resourceCulture); } }
      public static string Vat { get { return ResourceManager.GetString("Vat", resourceCulture); } }
      public static string View { get { return ResourceManager.GetString("View", resourceCulture); } }
      public static string WorkingTime { get { return ResourceManager.GetString("WorkingTime", resourceCulture); } }
      public static string WorkingTimeTitle { get { return ResourceManager.GetString("WorkingTimeTitle", resourceCulture); } }
   }
}
