/*
 * Holds the dimensioning options for one view position (front, back or sides): whether to create
 * dimensions, whether to join dimensions between positions, and a localized label. Only
 * CreateDimensions raises change notification.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Ac.Mui;
using AlriDex.Revit.FramingExtensions4D.Annotations;
namespace AlriDex.Revit.FramingExtensions4D;

    public class DimensionSideAndJoinBetweenItem : INotifyPropertyChanged
    {
        public DimensionElementsInViewPosition Position;


        private bool _createDimensions;

        public bool CreateDimensions
        {
            get => _createDimensions;
            set { _createDimensions = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Plain auto-property, so changing it raises no PropertyChanged.
        /// </summary>
        public bool JoinDimensionsBetweenPositions { get; set; }

        /// <summary>
        /// Computed from Position on each read and not serialized. Positions other than Front, Back
        /// and Sides show the enum member name.
        /// </summary>
        [XmlIgnore]
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                switch (Position)
                {

                    case DimensionElementsInViewPosition.Front:
                        return Localization.GetString("labelFrontElementsInView");
                    case DimensionElementsInViewPosition.Back:
                        return Localization.GetString("labelBackElementsInView");
                    case DimensionElementsInViewPosition.Sides:
                        return Localization.GetString("labelSideElementsInView");
                    default:
                        return Position.ToString();
                }
            }

        }


        public DimensionSideAndJoinBetweenItem()
        {

        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

    }
