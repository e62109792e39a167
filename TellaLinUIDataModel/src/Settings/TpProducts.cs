/*
 * Determines the product line from the product attribute of the entry assembly. ProductName reads
 * and caches that text, but returns empty text without caching when the process runs as devenv.
 * ProductLine accepts only names ending in PRO and throws for everything else.
 */
using System.Reflection;
using System;
using System.IO;
using System.Windows.Forms;
using System.Linq;

namespace TellaLin.UIDataModel.Settings
{
    public static class TpProducts
    {
        public static string ApplicationKey { get { return "Tp"; } }


        /// <summary>
        /// Stays null when no product attribute exists, so the lookup repeats on every read.
        /// </summary>
        private static string productName = null;

        private static string ProductName
        {
            get
            {
                if (productName != null) return productName;
                if (IsDesignMode) return String.Empty;
                // GetEntryAssembly can return null, for example when called from unmanaged code,
                // so this assembly is used instead.
                var assembly = Assembly.GetEntryAssembly() ?? typeof(TpProducts).Assembly;
                var productAttributes = assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                var productAttribute = productAttributes.Cast<AssemblyProductAttribute>().FirstOrDefault();
                if (productAttribute != null)
                {
                    productName = productAttribute.Product;
                }
                return productName;
            }
        }

        private static bool? isDesignMode;
        private static bool IsDesignMode
        {
            get
            {
                if (isDesignMode.HasValue && isDesignMode.HasValue) return isDesignMode.Value;
                string executableName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
                // Compared exactly and case-sensitively with devenv; the answer is cached for the
                // process.
                isDesignMode = executableName == null || executableName.Equals("devenv");
                return isDesignMode.Value;
            }
        }

        public static TpProduct ProductLine
        {
            get
            {
                // Case-sensitive suffix test: 'TellaLin PRO' gives TellaLinPro, while 'TellaLin
                // Pro', empty design-mode text or any other name throws; a null ProductName throws
                // NullReferenceException first.
                if (ProductName.EndsWith("PRO")) return TpProduct.TellaLinPro;

                throw new InvalidProgramException(String.Format("TellaLin PRO Defined, but wrong Assembly Info found ({0}).", ProductName));
            }
        }
    }
}
