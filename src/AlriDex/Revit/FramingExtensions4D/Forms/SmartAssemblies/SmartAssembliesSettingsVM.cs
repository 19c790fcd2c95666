using System.ComponentModel;
using System.Runtime.CompilerServices;
using AlriDex.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using Prism.Events;

namespace AlriDex.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    /// <summary>
    /// The Smart Assemblies dimensioning settings the settings tree edits.
    /// </summary>
    public class SmartAssembliesSettingsVM : INotifyPropertyChanged
    {
        public IEventAggregator _eventAggregator;

        private DimensionPositioningRules _positioningRule;
        private bool _joinNonStandartCuts;
        private bool _joinStandartCuts;
        private bool _joinStandartAndNonStandartCuts;
        private bool _joinOpeningsInOneLine;
        private double _cutIsOpeningIfBiggerThen;

        public DimensionPositioningRules PositioningRule { get => _positioningRule; set => Set(ref _positioningRule, value); }
        public bool JoinNonStandartCuts { get => _joinNonStandartCuts; set => Set(ref _joinNonStandartCuts, value); }
        public bool JoinStandartCuts { get => _joinStandartCuts; set => Set(ref _joinStandartCuts, value); }
        public bool JoinStandartAndNonStandartCuts { get => _joinStandartAndNonStandartCuts; set => Set(ref _joinStandartAndNonStandartCuts, value); }
        public bool JoinOpeningsInOneLine { get => _joinOpeningsInOneLine; set => Set(ref _joinOpeningsInOneLine, value); }
        /// <summary>
        /// Starts at 0, as every flag here starts false, until it is set.
        /// </summary>
        public double CutIsOpeningIfBiggerThen { get => _cutIsOpeningIfBiggerThen; set => Set(ref _cutIsOpeningIfBiggerThen, value); }

        /// <summary>
        /// These four are created once with this object and never replaced, so no PropertyChanged
        /// is raised for them. Changes inside them raise nothing on this object.
        /// </summary>
        public VisibilityVM VisibilityMainElement { get; } = new VisibilityVM();
        public SplitDimensionsOnEqualityVM MainElementSplitOnEquality { get; } = new SplitDimensionsOnEqualityVM();
        public MainElementPrioritiesVM MainElementPriorities { get; } = new MainElementPrioritiesVM();
        public DimensionPrioritiesVM DimensionPriorities { get; } = new DimensionPrioritiesVM();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This raises PropertyChanged on every set, even for an unchanged value, unlike
        /// ComboBoxVm.SetProperty.
        /// </summary>
        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
