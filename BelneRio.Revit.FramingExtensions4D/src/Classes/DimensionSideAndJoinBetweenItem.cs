/*
 * Stores, for one view position, whether dimensions are created and whether they are joined
 * between positions, together with a localized name for display. Only CreateDimensions raises
 * PropertyChanged; JoinDimensionsBetweenPositions and the Position field change without
 * notification.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using BelneRio.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using BelneRio.Revit.FramingExtensions4D.Annotations;

namespace BelneRio.Revit.FramingExtensions4D.Classes
{

    public class DimensionSideAndJoinBetweenItem : INotifyPropertyChanged
    {
        bool _createDimensions;
        public bool CreateDimensions
        {
            get => _createDimensions;
            set
            {
                _createDimensions = value;
                // CallerMemberName fills in "CreateDimensions", and the event is raised on every
                // assignment, even when the value is unchanged.
                OnPropertyChanged();
            }
        }

        public bool JoinDimensionsBetweenPositions { get; set; }

        [XmlIgnore]
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                // Front, Back and Side map to localized labels, and any other position shows the
                // enum member name. Name is computed and not serialized, while Position is a
                // public field and is written by XML serialization.
                switch (Position)
                {
                    case DimensionElementsInViewPosition.Front:
                        return Ac.Mui.Localization.GetString("labelFrontElementsInView");
                    case DimensionElementsInViewPosition.Back:
                        return Ac.Mui.Localization.GetString("labelBackElementsInView");
                    case DimensionElementsInViewPosition.Side:
                        return Ac.Mui.Localization.GetString("labelSideElementsInView");
                    default:
                        return Position.ToString();
                }
            }
        }

        /// <summary>
        /// This is a field, not a property, so changing it raises no notification and a bound Name
        /// does not refresh.
        /// </summary>
        public DimensionElementsInViewPosition Position;

        #region Notify
        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion Notify
    }

}
