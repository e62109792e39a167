using Ninject;

namespace PrilaVia.Utils
{
    /// <summary>
    /// The one Ninject kernel that the factories of all assemblies bind their services in.
    /// </summary>
    public static class Ninjects
    {
        private static readonly IKernel kernel = new StandardKernel();

        public static IKernel Kernel
        {
            get { return kernel; }
        }
    }
}
