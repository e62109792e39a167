using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace TellaLin.Common.Wpf.Controls.CheckedList
{
    /// <summary>
    /// A list whose items can be checked (to delete several at once, for example). While any item is checked, every
    /// item shows its check box; when the last is unchecked they hide again. Each switch is told by CheckVisibilityChanged.
    /// </summary>
    public class CheckableList<TItem, TEntity> : ObservableCollection<TItem>
        where TItem : CheckableListItem<TEntity>
    {
        private readonly Dispatcher dispatcher = Dispatcher.FromThread(Thread.CurrentThread);

        public CheckableList()
        {
            CheckVisibility = Visibility.Collapsed;
        }

        public CheckableList(IEnumerable<TItem> items)
            : this()
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }

        /// <summary>Raised with the new visibility of the check boxes when it changes.</summary>
        public event Action<Visibility> CheckVisibilityChanged;

        public Visibility CheckVisibility { get; private set; }

        /// <summary>Tells the views that the whole list changed (items changed in place), on the thread that made the list.</summary>
        public void NotifyCollectionChanged()
        {
            if (dispatcher != null && !dispatcher.CheckAccess())
            {
                dispatcher.BeginInvoke(new Action(NotifyCollectionChanged));
                return;
            }
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>Tells the views that the item at <paramref name="index"/> changed in place.</summary>
        public void NotifyCollectionChanged(int index)
        {
            var item = this[index];
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, item, item, index));
        }

        protected override void InsertItem(int index, TItem item)
        {
            item.PropertyChanged += OnItemPropertyChanged;
            item.CheckVisibility = CheckVisibility;
            base.InsertItem(index, item);
            UpdateCheckVisibility();
        }

        protected override void SetItem(int index, TItem item)
        {
            this[index].PropertyChanged -= OnItemPropertyChanged;
            item.PropertyChanged += OnItemPropertyChanged;
            item.CheckVisibility = CheckVisibility;
            base.SetItem(index, item);
            UpdateCheckVisibility();
        }

        protected override void RemoveItem(int index)
        {
            this[index].PropertyChanged -= OnItemPropertyChanged;
            base.RemoveItem(index);
            UpdateCheckVisibility();
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
            {
                item.PropertyChanged -= OnItemPropertyChanged;
            }
            base.ClearItems();
            UpdateCheckVisibility();
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsChecked")
            {
                UpdateCheckVisibility();
            }
        }

        private void UpdateCheckVisibility()
        {
            var visibility = this.Any(item => item.IsChecked) ? Visibility.Visible : Visibility.Collapsed;
            if (visibility == CheckVisibility)
            {
                return;
            }
            CheckVisibility = visibility;
            foreach (var item in this)
            {
                item.CheckVisibility = visibility;
            }
            var handler = CheckVisibilityChanged;
            if (handler != null)
            {
                handler(visibility);
            }
        }
    }
}
