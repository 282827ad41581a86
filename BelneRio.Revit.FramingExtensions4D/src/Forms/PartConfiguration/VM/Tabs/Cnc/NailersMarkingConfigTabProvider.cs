/*
 * Sets up the nailers marking tab, with the caption fallback "Position Marking" and the
 * NailersMarking_Tab pictures from the CNC image folder.
 */
using BelneRio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;

namespace BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
{
    public NailersMarkingConfigTabProvider() : base()
    {
        TAG = "NailersMarkingConfigTab";
        DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionNailersMarking", "Position Marking");
        BaseImagePath = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        BaseImageName = "NailersMarking_Tab";
        SetDefaultImages();
    }

    /// <summary>
    /// Empty body: the tab images change only through SetDefaultImages and the mouse commands of
    /// the base class.
    /// </summary>
    public void RefreshTabImages(AdvancedConfigVM settings)
    {
       
    }
}
