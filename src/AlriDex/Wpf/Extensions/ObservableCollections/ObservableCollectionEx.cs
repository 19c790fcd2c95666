using System.Collections.ObjectModel;
using System.ComponentModel;

namespace AlriDex.Wpf.Extensions.ObservableCollections
{
    /// <summary>
    /// An ObservableCollection that also passes on the PropertyChanged of the items it holds, with
    /// the item as sender.
    /// </summary>
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
        public event PropertyChangedEventHandler ItemPropertyChanged;

        protected override void InsertItem(int index, T item)
        {
            Subscribe(item);
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, T item)
        {
            // Unsubscribe the outgoing item first, or it keeps raising ItemPropertyChanged after
            // it has left the list.
            Unsubscribe(this[index]);
            Subscribe(item);
            base.SetItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            Unsubscribe(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            // This must run before base.ClearItems, while the items are still there to
            // unsubscribe.
            foreach (T item in this) Unsubscribe(item);
            base.ClearItems();
        }

        private void Subscribe(T item)
        {
            // Items without change notification are held but never reported. An item added twice
            // is subscribed twice, so it reports each change twice until both copies are removed.
            if (item is INotifyPropertyChanged notifying) notifying.PropertyChanged += OnItemPropertyChanged;
        }

        private void Unsubscribe(T item)
        {
            if (item is INotifyPropertyChanged notifying) notifying.PropertyChanged -= OnItemPropertyChanged;
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e) => ItemPropertyChanged?.Invoke(sender, e);
    }
}
