/*
 * Ninject provider that creates T through its parameterless constructor and calls Initialize
 * before returning it, so each instance it supplies is already initialized.
 */
using System;
using Ninject.Activation;

namespace TellaLin.Wpf.Common.UI.Core
{
    public class ViewModelProvider <T> : IProvider
        where T : TpViewModelBase
    {
        public object Create(IContext context)
        {
            var instance = (T)Activator.CreateInstance(typeof(T));
            instance.Initialize();
            return instance;
        }

        public Type Type
        {
            get { return typeof(T); }
        }
    }
}
