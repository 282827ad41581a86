/*
 * Holds which view sides are included (front, side and back), with change notification for
 * binding, and keeps Front forced on and locked whenever Side or Back is on. SettingsChangeed has
 * the PropertyChangedEventHandler signature and applies that rule; copies come from the copy
 * constructor or from GetCopy.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace BelneRio.Revit.FramingExtensions4D.Classes
{
    public class VisibilityVM : INotifyPropertyChanged
    {
        bool _back;
        bool _front = true;
        bool _side = true;


        public VisibilityVM()
        {

        }
        /// <summary>
        /// Copies only the three side flags, so IncludePrecastConcreateToConreate and the lock flag
        /// keep their defaults.
        /// </summary>
        public VisibilityVM(VisibilityVM from)
        {
            Back = from.Back;
            Front = from.Front;
            Side = from.Side;
        }

        public bool Front
        {
            get => _front;
            set
            {
                _front = value;
                OnPropertyChanged("Front");
            }
        }

        public bool Side
        {
            get => _side;
            set
            {
                _side = value;
                OnPropertyChanged("Side");
            }
        }

        public bool Back
        {
            get => _back;
            set
            {
                _back = value;
                OnPropertyChanged("Back");
            }
        }

        public bool IncludePrecastConcreateToConreate { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new
                PropertyChangedEventArgs(name));
        }

        bool _isMainGeomentryFrontReadOnly = true;

        /// <summary>
        /// True while the Front box is locked.
        /// </summary>
        [XmlIgnore]
        public bool IsMainGeomentryFrontReadOnly
        {
            get => _isMainGeomentryFrontReadOnly;
            set
            {
                _isMainGeomentryFrontReadOnly = value;
                OnPropertyChanged("IsMainGeomentryFrontReadOnly");
            }
        }

        /// <summary>
        /// Example: with Side true, Back false and Front false, it locks the Front box and sets
        /// Front to true; with Side and Back both false, Front is unlocked and keeps its value.
        /// Each setter call is guarded by a check of the current value, so if this runs as a
        /// handler for the object's own PropertyChanged, the nested calls find nothing to change
        /// and stop. Exceptions from handlers of the notifications raised here are swallowed.
        /// </summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                if (!Side && !Back)
                {
                    if (IsMainGeomentryFrontReadOnly) IsMainGeomentryFrontReadOnly = false;
                }
                else
                {
                    if (!IsMainGeomentryFrontReadOnly) IsMainGeomentryFrontReadOnly = true;
                    if (!Front) Front = true;
                }
            }
            catch
            {
            }
        }

        public VisibilityVM GetCopy()
        {
            // MemberwiseClone copies every field, including the PropertyChanged delegate, so the
            // copy notifies the same subscribers as the original. It also keeps the lock flag and
            // IncludePrecastConcreateToConreate.
            return (VisibilityVM)MemberwiseClone();
        }
    }
}
