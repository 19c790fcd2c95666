using System.ComponentModel;

namespace AlriDex.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority
{
    /// <summary>
    /// One entry of a priority list and whether it is selected.
    /// </summary>
    public class PriorityItemOnOff<T> : INotifyPropertyChanged
    {
        private bool _isSelected;

        public PriorityItemOnOff(T item)
        {
            Item = item;
        }

        /// <summary>
        /// Fixed at construction; only IsSelected can change.
        /// </summary>
        public T Item { get; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // There is no equality check, so setting the same value still raises
                // PropertyChanged.
                _isSelected = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
