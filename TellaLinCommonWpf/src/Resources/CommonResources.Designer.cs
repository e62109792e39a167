using System.Globalization;
using System.Resources;

namespace TellaLin.Common.Wpf.Resources
{
    /// <summary>Texts of the WPF framework.</summary>
    public class CommonResources
    {
        private static ResourceManager resourceMan;

        internal CommonResources()
        {
        }

        public static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("TellaLin.Common.Wpf.Resources.CommonResources", typeof(CommonResources).Assembly);
                }
                return resourceMan;
            }
        }

        public static CultureInfo Culture { get; set; }

        public static string Error_WebService { get { return ResourceManager.GetString("Error_WebService", Culture); } }
    }
}
