/*
 * Maintains one localization context per UI culture name, each holding a cache of resource readers
 * keyed by component name. Callers get the context for the current thread through Singleton and
 * then ask it for a reader with GetReader. Every reader is built from the static base directory,
 * so that directory is shared state. It must be assigned before the first GetReader call.
 */
using System;
using System.Globalization;
using Thread = System.Threading.Thread;
using Utils=PrilaVia.Utils;

namespace PrilaVia.Windows 
{
   public class Localization 
    {
       /// <summary>
       /// Maps component name to its ReadLocalization, so repeated GetReader calls for the same
       /// name return the same reader and its registered controls.
       /// </summary>
       private readonly System.Collections.Hashtable readerHash = new System.Collections.Hashtable();
       private static readonly Utils.Cache localizationCache = new Utils.Cache(typeof (Localization));
       /// <summary>
       /// Stays empty until assigned. GetReader passes it to each new reader, and an empty value
       /// makes that reader's constructor throw. Readers already cached keep the directory they
       /// were created with.
       /// </summary>
       private static String baseDirectoryReader = String.Empty;
       private CultureInfo cultureInfo = CultureInfo.InvariantCulture;

        private Localization(CultureInfo cultureInfo)
        {
            Culture = cultureInfo;
        }

      public static string BaseDirectoryReader
        {
            get { return baseDirectoryReader; }
            set { baseDirectoryReader = value; }
        }

      public CultureInfo Culture
      {
            get 
            { 
                return cultureInfo; 
            }
            private set
            {
               cultureInfo = value;
               foreach(ReadLocalization loc in readerHash.Values)
               {
                   loc.Culture = cultureInfo;
               }
            }
        }

      public ReadLocalization GetReader(string componentName)
      {
          ReadLocalization reader;
          if ( readerHash.Contains(componentName))
          {
              reader = (ReadLocalization) readerHash[componentName];
          }else
          {
              // A reader is created only on the first request for a name. Later requests return
              // the cached instance even if BaseDirectoryReader has since changed.
              reader = new ReadLocalization(baseDirectoryReader, componentName, cultureInfo);
              readerHash.Add(componentName, reader);
          }
          return reader;
      }

      public static Localization Singleton
      {
         get
         {
            // The key is the culture name of the calling thread's UI culture. Threads with
            // different UI cultures therefore get separate instances and separate reader caches.
            String keyName = Thread.CurrentThread.CurrentUICulture.Name;
            if(localizationCache.Contains(keyName))
            {
               return localizationCache.Get(keyName) as Localization;
            }else
            {
               Localization loc = new Localization(Thread.CurrentThread.CurrentUICulture);
               localizationCache.Insert(keyName, loc, Utils.Cache.NoAbsoluteExpiration, Utils.Cache.NoSlidingExpiration);
               return loc;
            }
         }
      }
    }
}
