using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace TellaLin.Synchronize.Resources
{
   /// <summary>
   /// Localized strings of Synchronize (Resource.resx).
   /// </summary>
   [DebuggerNonUserCode]
   [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
   public class Resource
   {
      private static ResourceManager resourceMan;
      private static CultureInfo resourceCulture;

      internal Resource()
      {
      }

      [EditorBrowsable(EditorBrowsableState.Advanced)]
      public static ResourceManager ResourceManager
      {
         get
         {
            if (ReferenceEquals(resourceMan, null))
            {
               resourceMan = new ResourceManager("TellaLin.Synchronize.Resources.Resource", typeof(Resource).Assembly);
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

      public static string Sync_EstablishConnection { get { return ResourceManager.GetString("Sync_EstablishConnection", resourceCulture); } }
      public static string Sync_PullTimeEntries { get { return ResourceManager.GetString("Sync_PullTimeEntries", resourceCulture); } }
      public static string ValidationTimeEntryPage_MultiUserSync { get { return ResourceManager.GetString("ValidationTimeEntryPage_MultiUserSync", resourceCulture); } }
      public static string Validation_AccessCode_6Letters { get { return ResourceManager.GetString("Validation_AccessCode_6Letters", resourceCulture); } }
      public static string Validation_AccessCode_Mandatory { get { return ResourceManager.GetString("Validation_AccessCode_Mandatory", resourceCulture); } }
      public static string Validation_Email_Mandatory { get { return ResourceManager.GetString("Validation_Email_Mandatory", resourceCulture); } }
      public static string Validation_Email_Valid { get { return ResourceManager.GetString("Validation_Email_Valid", resourceCulture); } }
      public static string Validation_NoDbConnectionSet { get { return ResourceManager.GetString("Validation_NoDbConnectionSet", resourceCulture); } }
      public static string SyncFault_UnknownAccessCode { get { return ResourceManager.GetString("SyncFault_UnknownAccessCode", resourceCulture); } }
      public static string SyncFault_TicketExpired { get { return ResourceManager.GetString("SyncFault_TicketExpired", resourceCulture); } }
      public static string SyncFault_NoData { get { return ResourceManager.GetString("SyncFault_NoData", resourceCulture); } }
      public static string StartPage_Title { get { return ResourceManager.GetString("StartPage_Title", resourceCulture); } }
      public static string StartPage_Intro { get { return ResourceManager.GetString("StartPage_Intro", resourceCulture); } }
      public static string StartPage_LogonName { get { return ResourceManager.GetString("StartPage_LogonName", resourceCulture); } }
      public static string StartPage_Password { get { return ResourceManager.GetString("StartPage_Password", resourceCulture); } }
      public static string ValidateTimeEntries_Title { get { return ResourceManager.GetString("ValidateTimeEntries_Title", resourceCulture); } }
      public static string ValidateTimeEntries_TimeEntries { get { return ResourceManager.GetString("ValidateTimeEntries_TimeEntries", resourceCulture); } }
      public static string ValidateTimeEntries_Projects { get { return ResourceManager.GetString("ValidateTimeEntries_Projects", resourceCulture); } }
      public static string ValidateTimeEntries_CommonTasks { get { return ResourceManager.GetString("ValidateTimeEntries_CommonTasks", resourceCulture); } }
      public static string ValidateTimeEntries_Period { get { return ResourceManager.GetString("ValidateTimeEntries_Period", resourceCulture); } }
      public static string ValidateTimeEntries_Days { get { return ResourceManager.GetString("ValidateTimeEntries_Days", resourceCulture); } }
      public static string ValidateTimeEntries_User { get { return ResourceManager.GetString("ValidateTimeEntries_User", resourceCulture); } }
      public static string ValidateTimeEntries_TargetProfile { get { return ResourceManager.GetString("ValidateTimeEntries_TargetProfile", resourceCulture); } }
      public static string SynchronizeTimeEntries_Title { get { return ResourceManager.GetString("SynchronizeTimeEntries_Title", resourceCulture); } }
      public static string Synchronize_Finished { get { return ResourceManager.GetString("Synchronize_Finished", resourceCulture); } }
      public static string Back { get { return ResourceManager.GetString("Back", resourceCulture); } }
      public static string Next { get { return ResourceManager.GetString("Next", resourceCulture); } }
      public static string Close { get { return ResourceManager.GetString("Close", resourceCulture); } }
   }
}
