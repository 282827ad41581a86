/*
 * Sets up the exterior sheathing nailing tab. Its captions come from keys and fallback texts
 * passed in by the caller, so one class can appear under different labels.
 */
using BelneRio.CommonControls.UI.TreeConfiguration.Classes;
using BelneRio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using BelneRio.Revit.FramingExtensions4D.Classes.Utils;
using BelneRio.Wpf.Extensions.EventsHandlers.WeakAction;

namespace BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class ExteriorSheatingNailingTab :MouseMoveChangeImageTabBase
{
    public ExteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        : base()
    {
        TAG = "ExteriorSheatingNailingTab";
        // The tab caption and the group-box caption are looked up separately, so they can differ.
        DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
        GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
        BaseImagePath = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        // Shares the CNC_Nailing_Tab1 pictures with CncNailingTab. With a wall host and
        // IsSteelTool false, the default inner image is ...\CNC\CNC_Nailing_Tab1_2D.png.
        BaseImageName = "CNC_Nailing_Tab1";
        SetDefaultImages();
    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
     
    }

}
