/*
 * Holds front, side and back visibility switches that raise change notification, plus a flag that
 * marks the front switch as read-only. SettingsChanged keeps them consistent: while side or back
 * is on, front is forced on and locked, and with both off, front becomes editable. GetCopy and the
 * copy constructor duplicate the settings.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace AlriDex.Revit.FramingExtensions4D;

public class VisibilityVM : INotifyPropertyChanged
    {
        public VisibilityVM()
        {
        }

        /// <summary>
        /// Copies only the three switches; IncludePrecastConcreateToConreate and the read-only flag
        /// keep their defaults.
        /// </summary>
        public VisibilityVM(VisibilityVM from)
        {
            Back = from.Back;
            Front = from.Front;
            Side = from.Side;
        }

        private bool _back;

        public bool Front
        {
            get => _front;
            set
            {
                _front = value;

                OnPropertyChanged(nameof(Front));
            }
        }

        private bool _front = true;

        public bool Side
        {
            get => _side;
            set
            {
                _side = value;

                OnPropertyChanged(nameof(Side));
            }
        }
        private bool _side = true;

        public bool Back
        {
            get => _back;
            set
            {
                _back = value;

                OnPropertyChanged(nameof(Back));
            }
        }

        /// <summary>
        /// Plain auto-property without change notification.
        /// </summary>
        public bool IncludePrecastConcreateToConreate { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }



        private bool _isMainGeometryFrontReadOnly = true;

        /// <summary>
        /// Not written to XML, so a loaded instance starts read-only until SettingsChanged runs.
        /// </summary>
        [XmlIgnore]
        public bool IsMainGeometryFrontReadOnly
        {
            get => _isMainGeometryFrontReadOnly;
            set
            {

                _isMainGeometryFrontReadOnly = value;

                OnPropertyChanged(nameof(IsMainGeometryFrontReadOnly));
            }
        }

        /// <summary>
        /// Matches the PropertyChangedEventHandler signature but ignores sender and e, working only
        /// from the current switch values.
        /// </summary>
        public void SettingsChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // Each assignment below is guarded, so a pass that finds the state already right
                // raises no event. This stops repeated notifications if the handler listens to
                // this object's own PropertyChanged.
                if (!Side && !Back)
                {
                    if (IsMainGeometryFrontReadOnly)
                    {
                        IsMainGeometryFrontReadOnly = false;
                    }
                }
                else
                {
                    if (!IsMainGeometryFrontReadOnly)
                    {
                        IsMainGeometryFrontReadOnly = true;
                    }

                    // For example, with Side on and Front off, Front is set back to true and
                    // IsMainGeometryFrontReadOnly becomes true.
                    if (!Front)
                    {
                        Front = true;
                    }
                }
            }
            catch { }

        }

        public VisibilityVM GetCopy()
        {
            // MemberwiseClone copies every field shallowly, including the event's backing
            // delegate, so the copy starts with the same PropertyChanged subscribers.
            return MemberwiseClone() as VisibilityVM;
        }
    }
