/*
 * Adds a wall thickness value to the base configuration. The full constructor passes name, guid,
 * type and material on to the base and then stores the thickness.
 */
using BelneRio.Revit.FramingExtensions4D.Classes;
using BelneRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using BelneRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Ac.Revit.Framing4D.UI.ViewModels
{
    public class FrameConfigurationBaseSmartWalls : FrameConfigurationBase
    {
        /// <summary>
        /// Толщина системной стены в футах
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public double ThicknessApi = -1;

        /// <summary>
        /// This constructor leaves ThicknessApi at -1, and so does XML loading, because the field
        /// is excluded from serialization.
        /// </summary>
        public FrameConfigurationBaseSmartWalls()
        {

        }

        /// <summary>
        /// No display name is passed to the base, so DisplayName falls back to Name.
        /// </summary>
        public FrameConfigurationBaseSmartWalls(string name, string guid, ConfigurationType configurationType, int structuralMaterialType, double thicknessApi)
            : base(name, guid, configurationType, structuralMaterialType)
        {
            ThicknessApi = thicknessApi;
        }

        
    }
}
