using BelneRio.Revit.FramingExtensions4D.Classes;
using BelneRio.Revit.FramingExtensions4D.Classes.Common;
using BelneRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using BelneRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using BelneRio.Revit.FramingExtensions4D.Classes.FactoryClasses.Model;
using BelneRio.Revit.FramingExtensions4D.GUI.FramingExtensions;
using BelneRio.Revit.UnitUtilities;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using Prism.Commands;
using ViewModelBase = BelneRio.Revit.FramingExtensions4D.Classes.ViewModelBase;

namespace Ac.Revit.Framing4D.UI.ViewModels
{
    public class FrameConfigurationBaseSmartWalls : FrameConfigurationBase
    {
        /// <summary>
        /// Толщина системной стены в футах
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public double ThicknessApi = -1;

        public FrameConfigurationBaseSmartWalls()
        {

        }

        public FrameConfigurationBaseSmartWalls(string name, string guid, ConfigurationType configurationType, int structuralMaterialType, double thicknessApi)
            : base(name, guid, configurationType, structuralMaterialType)
        {
            ThicknessApi = thicknessApi;
        }

        
    }
}
