/*
 * Drives a combo box for choosing a face-or-host filter and stores the choice directly on a
 * FilterElementsConfiguration. Init fills the three choices. CurrentItem reads and writes the
 * model's FaceOrHostBasedFilter. The visibility shown to the view is the value set through
 * SetVisibility, unless the global proficiency level is beginner.
 */
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Windows;
using AlriDex.CommonControls.UI.DisplayModel;
using AlriDex.Common.Model;
using AlriDex.CommonControls.UI;
using Ac.Revit.Framing4D.UI.ViewModels;
using AlriDex.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using AlriDex.Revit.FramingExtensions4D.Annotations;

namespace AlriDex.Revit.FramingExtensions4D;

    public class PointBasedFaceOrHostedFilterComboboxVm : ComboBoxVm<PointFaceOrHostBasedFilter>
    {
        private readonly FilterElementsConfiguration _model;
        public Visibility IsVisible
        {
            get
            {
                // The global setting is checked on every read. Beginner users get Hidden, which
                // keeps the combo box's layout space, whatever SetVisibility stored.
                if (GLOBAL_SETTINGS.UserProficiencySmartDimensions == UserProficiencyLevel.BeginnerUser)
                    return Visibility.Hidden;

                return _isVisible;
            }
            private set
            {
                SetProperty(ref _isVisible, value);
            }
        }

        /// <summary>
        /// Stays Collapsed until SetVisibility is called.
        /// </summary>
        private Visibility _isVisible = Visibility.Collapsed;

        public PointBasedFaceOrHostedFilterComboboxVm(FilterElementsConfiguration model)
        {
            _model = model;

            Init();
        }

        /// <summary>
        /// This constructor leaves _model unset, so CurrentItem can be used only on instances built
        /// with a model.
        /// </summary>
        public PointBasedFaceOrHostedFilterComboboxVm()
        {
            Init();
        }

        private void Init()
        {
            // Items appear in this order. Each pairs the enum member name, a localized caption and
            // the enum value; None uses the caption for all elements.
            AvailableItems = new ObservableCollection<DisplayModel<PointFaceOrHostBasedFilter>>()
            {
                new DisplayModel<PointFaceOrHostBasedFilter>
                    (PointFaceOrHostBasedFilter.None.ToString(), Ac.Mui.Localization.GetString("globalCaptionAll"), PointFaceOrHostBasedFilter.None),

                new DisplayModel<PointFaceOrHostBasedFilter>
                    (PointFaceOrHostBasedFilter.FaceBased.ToString(),Ac.Mui.Localization.GetString("globalCaptionOnlyFaceBased"), PointFaceOrHostBasedFilter.FaceBased),

                new DisplayModel<PointFaceOrHostBasedFilter>
                (PointFaceOrHostBasedFilter.Hosted.ToString(), Ac.Mui.Localization.GetString("globalCaptionOnlyHosted"), PointFaceOrHostBasedFilter.Hosted)
            };
        }

        public override PointFaceOrHostBasedFilter CurrentItem
        {
            // No value is kept here; the model is the only store, so changes made to it elsewhere
            // show on the next read.
            get { return _model.FaceOrHostBasedFilter; }
            set
            {
                _model.FaceOrHostBasedFilter = value;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Установить видимость компонента
        /// </summary>
        public void SetVisibility(Visibility visibility)
        {
            IsVisible = visibility;
        }

    }
