using System.Linq;
using Ninject;
using PrilaVia.Utils;
using TellaLin.Common.Wpf.EventAggregation;

namespace TellaLin.Common.Wpf.Controller
{
    /// <summary>
    /// The static access of the WPF programs to the event aggregator and the controller, both taken from the Ninject kernel
    /// (<see cref="Ninjects.Kernel"/>). A program derives its own kernel class, binds <see cref="IEventAggregator"/> and
    /// <see cref="BaseController"/> (in singleton scope) in its Init and then calls <c>Controller.Init()</c>.
    /// </summary>
    public class Kernel
    {
        /// <summary>Binds the plain event aggregator where the program bound none, and starts the controller.</summary>
        public static void Init()
        {
            if (!Ninjects.Kernel.GetBindings(typeof(IEventAggregator)).Any())
            {
                Ninjects.Kernel.Bind<IEventAggregator>().To<EventAggregation.EventAggregator>().InSingletonScope();
            }
            Controller.Init();
        }

        public static IEventAggregator EventAggregator
        {
            get { return Ninjects.Kernel.Get<IEventAggregator>(); }
        }

        /// <summary>The program's controller; the first access subscribes it to the event aggregator.</summary>
        public static BaseController Controller
        {
            get
            {
                var controller = Ninjects.Kernel.Get<BaseController>();
                controller.Init();
                return controller;
            }
        }
    }
}
