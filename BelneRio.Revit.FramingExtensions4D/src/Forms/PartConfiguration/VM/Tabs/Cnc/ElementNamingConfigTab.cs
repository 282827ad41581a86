/*
 * Sets up a tab with the same TAG, caption key and CNC_Mark_Tab pictures as
 * ElementIdNameConfigTab. Only the settings type taken by RefreshTabImages differs.
 */
using BelneRio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;

namespace BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
{
    public ElementNamingConfigTab() : base()
    {
        TAG = "ElementIdNameConfigTab";
        DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
        BaseImagePath = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        BaseImageName = "CNC_Mark_Tab";
        SetDefaultImages();
    }

    /// <summary>
    /// Takes an AdvancedConfigVM from the CNC export configuration namespace. The empty body
    /// changes nothing on the tab.
    /// </summary>
    public void RefreshTabImages(AdvancedConfigVM settings)
    {

    }
}
