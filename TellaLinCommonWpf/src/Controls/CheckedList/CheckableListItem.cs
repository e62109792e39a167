using System.Windows;
using TellaLin.Common.Wpf.ViewModel;

namespace TellaLin.Common.Wpf.Controls.CheckedList
{
    /// <summary>
    /// An item of a <see cref="CheckableList{TItem,TEntity}"/>: the entity it shows, whether it is checked, and the
    /// visibility of its check box, which the list sets for all its items (shown while any item is checked).
    /// </summary>
    public class CheckableListItem<TEntity> : ViewModelBase
    {
        public CheckableListItem(TEntity entity)
        {
            Entity = entity;
            CheckVisibility = Visibility.Collapsed;
            AddDependentNotification(() => ToolTip, () => TipVisibility);
        }

        public TEntity Entity
        {
            get { return GetPropertyValue(() => Entity); }
            set { SetPropertyValue(() => Entity, value); }
        }

        public bool IsChecked
        {
            get { return GetPropertyValue(() => IsChecked); }
            set { SetPropertyValue(() => IsChecked, value); }
        }

        public Visibility CheckVisibility
        {
            get { return GetPropertyValue(() => CheckVisibility); }
            set { SetPropertyValue(() => CheckVisibility, value); }
        }

        /// <summary>The tooltip of the item's content.</summary>
        public string ToolTip
        {
            get { return GetPropertyValue(() => ToolTip); }
            set { SetPropertyValue(() => ToolTip, value); }
        }

        /// <summary>Visible when the content has a tooltip.</summary>
        public virtual Visibility TipVisibility
        {
            get { return string.IsNullOrEmpty(ToolTip) ? Visibility.Collapsed : Visibility.Visible; }
        }
    }
}
