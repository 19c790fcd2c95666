using System.ComponentModel;

namespace AlriDex.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    /// <summary>
    /// Whether the main element's dimensions are split where their segments are equal.
    /// </summary>
    public class SplitDimensionsOnEqualityVM : INotifyPropertyChanged
    {
        private bool _splitDimensionsOnEquality;

        public bool SplitDimensionsOnEquality
        {
            get => _splitDimensionsOnEquality;
            set
            {
                _splitDimensionsOnEquality = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SplitDimensionsOnEquality)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
