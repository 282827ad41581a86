/*
 * Backs a combo box that chooses whether point-based elements are filtered to face-based, hosted
 * or both, and reads and writes that choice directly on a filter configuration model. Visibility
 * is set from outside through SetVisibility, but a Junior proficiency level in the global settings
 * hides the box regardless.
 */
using System.Windows;
using BelneRio.Common.Model;
using BelneRio.CommonControls.UI;
using BelneRio.CommonControls.UI.DisplayModel;
using BelneRio.Revit.FramingDimensioning.BusinessLogic.Model.Rule;

namespace BelneRio.Revit.FramingExtensions4D.Classes
{
    public class PointBasedFaceOrHostedFilterComboboxVm : ComboBoxVm<PointFaceOrHostBasedFilter>
    {
        private readonly FilterElementsConfiguration _model;


        public Visibility IsVisible
        {
            get
            {
                // The global level is checked on every read, so the stored value is ignored while
                // the level is Junior. Otherwise the box stays hidden until SetVisibility makes it
                // visible, because the stored value starts as Collapsed.
                if (GLOBAL_SETTINGS.UserProficiencySmartDimensions == UserProficiencyLevel.Junior)
                {
                    return Visibility.Collapsed;
                }

                return _isVisible;
            }

            private set => SetProperty(ref _isVisible, value);
        }

        private Visibility _isVisible = Visibility.Collapsed;

        public PointBasedFaceOrHostedFilterComboboxVm(FilterElementsConfiguration model)
        {
            _model = model;
            Init();

        }

        public PointBasedFaceOrHostedFilterComboboxVm()
        {
            Init();
        }

        void Init()
        {
            // Each entry pairs the enum member name, a localized caption and the enum value; the
            // first entry covers both kinds.
            AvailableItems = new System.Collections.ObjectModel.ObservableCollection<DisplayModel<PointFaceOrHostBasedFilter>>()
            {
                new DisplayModel<PointFaceOrHostBasedFilter>(PointFaceOrHostBasedFilter.PointOnFaceAndHosted.ToString(),Ac.Mui.Localization.GetString("globalCaptionAll"),PointFaceOrHostBasedFilter.PointOnFaceAndHosted),
                new DisplayModel<PointFaceOrHostBasedFilter>(PointFaceOrHostBasedFilter.PointOnFace.ToString(),Ac.Mui.Localization.GetString("globalCaptionOnlyFaceBased"),PointFaceOrHostBasedFilter.PointOnFace),
                new DisplayModel<PointFaceOrHostBasedFilter>(PointFaceOrHostBasedFilter.Hosted.ToString(),Ac.Mui.Localization.GetString("globalCaptionOnlyHosted"),PointFaceOrHostBasedFilter.Hosted)
            };
        }

        public override PointFaceOrHostBasedFilter CurrentItem
        {
            // The view model keeps no value of its own. Only the model constructor gives this
            // property a backing object; after the parameterless constructor, _model is null.
            get { return _model.FaceOrHostBasedFilter; }
            set
            {
                _model.FaceOrHostBasedFilter = value;
                OnPropertyChanged(nameof(CurrentItem));
            }
        }

        public void SetVisibility(Visibility visibility)
        {
            IsVisible = visibility;
        }

    }
}
