using System;

namespace TellaLin.Common.Wpf.ViewModel.Attributes
{
    /// <summary>Marks a view-model property whose change notification follows the named property's, the declarative
    /// form of ViewModelBase.AddDependentNotification.</summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public sealed class DependsOnAttribute : Attribute
    {
        public DependsOnAttribute(string sourceProperty)
        {
            SourceProperty = sourceProperty;
        }

        public string SourceProperty { get; private set; }
    }
}
