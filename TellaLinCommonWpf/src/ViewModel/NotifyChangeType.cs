namespace TellaLin.Common.Wpf.ViewModel
{
    /// <summary>What a property change of a view model notifies besides the property itself.</summary>
    public enum NotifyChangeType
    {
        /// <summary>The property and the properties and commands that depend on it (AddDependentNotification).</summary>
        Dependents,

        /// <summary>The property alone, none of its dependents.</summary>
        None
    }
}
