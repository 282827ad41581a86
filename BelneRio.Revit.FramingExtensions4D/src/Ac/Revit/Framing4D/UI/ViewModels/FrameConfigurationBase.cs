/*
 * Holds the identity of a framing configuration (name, display name, guid, configuration type and
 * structural material) and supplies a placeholder "none" entry. DisplayName is derived from the
 * stored value with Name as fallback and is left out of XML, while the other public members stay
 * serializable.
 */
using System.Xml.Serialization;
using BelneRio.Revit.FramingExtensions4D.Classes;
using BelneRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using BelneRio.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.DB.Structure;

namespace Ac.Revit.Framing4D.UI.ViewModels
{
    public class FrameConfigurationBase
    {
        private string _name;
        private string _displayName;
        private string _guid;
        private ConfigurationType _ct;

        public ConfigurationType Ct { get => _ct; set => _ct = value; }

        public string Name
        {
            get => _name;
            set => _name = value;
        }

        [XmlIgnore]
        public string DisplayName
        {
            // A null, empty or whitespace display name falls back to Name, so a configuration
            // built without one shows its plain name.
            get => string.IsNullOrWhiteSpace(_displayName) ? Name : _displayName;
            set => _displayName = value;
        }

        public string Guid
        {
            get => _guid;
            set => _guid = value;
        }

        public StructuralMaterialType StrMaterialType = StructuralMaterialType.Wood;

        public FrameConfigurationBase()
        {

        }

        public FrameConfigurationBase(string name, string guid, ConfigurationType configurationType, int structuralMaterialType, string displayName = null)
        {
            _name = name;

            _guid = guid;
            Ct = configurationType;

            try
            {
                // The integer is cast straight to the enum, and C# does not check it against the
                // defined members.
                StrMaterialType = (StructuralMaterialType)structuralMaterialType;
            }
            catch
            {
            }
            _displayName = displayName;
        }


        public static FrameConfigurationBase GetNone()
        {
            // The placeholder uses guid "-1", type NONE and material value 0, and takes its name
            // from the description of NONE.
            return new FrameConfigurationBase(GetNoneString(), "-1", ConfigurationType.NONE, 0);
        }

        public static string GetNoneString()
        {
            return EnumHellper.GetDescription(ConfigurationType.NONE);
        }
    }
}
