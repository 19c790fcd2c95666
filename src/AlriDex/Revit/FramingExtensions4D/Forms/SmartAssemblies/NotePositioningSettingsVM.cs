using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace AlriDex.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    /// <summary>
    /// How dimension notes are underlined and whether dimension corners are joined.
    /// </summary>
    public class NotePositioningSettingsVM : INotifyPropertyChanged
    {
        private bool _putNoteUnderlines;
        private bool _noteUnderlineTop;
        private bool _noteUnderlineBottom;
        private bool _noteUnderlineLeft;
        private bool _noteUnderlineRight;
        private bool _joinDimensionCorners;

        /// <summary>
        /// Every flag starts false. Nothing here ties the four side flags to PutNoteUnderlines, so
        /// they keep their values while it is off.
        /// </summary>
        public bool PutNoteUnderlines { get => _putNoteUnderlines; set => Set(ref _putNoteUnderlines, value); }
        public bool NoteUnderlineTop { get => _noteUnderlineTop; set => Set(ref _noteUnderlineTop, value); }
        public bool NoteUnderlineBottom { get => _noteUnderlineBottom; set => Set(ref _noteUnderlineBottom, value); }
        public bool NoteUnderlineLeft { get => _noteUnderlineLeft; set => Set(ref _noteUnderlineLeft, value); }
        public bool NoteUnderlineRight { get => _noteUnderlineRight; set => Set(ref _noteUnderlineRight, value); }
        public bool JoinDimensionCorners { get => _joinDimensionCorners; set => Set(ref _joinDimensionCorners, value); }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This raises on every set, also for an unchanged value.
        /// </summary>
        private void Set(ref bool field, bool value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
