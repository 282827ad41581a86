/*
 * Sets up the interior sheathing nailing tab. As in the exterior tab, both captions are built from
 * caller-supplied keys and defaults rather than fixed texts.
 */
using BelneRio.CommonControls.UI.TreeConfiguration.Classes;
using BelneRio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using BelneRio.Revit.FramingExtensions4D.Classes.Utils;
using BelneRio.Wpf.Extensions.EventsHandlers.WeakAction;

namespace BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
{
    public InteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        : base()
    {
        TAG = "InteriorSheatingNailingTab";
        // An empty or whitespace displayNameDefault is passed on unchanged as the fallback.
        DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
        GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
        BaseImagePath = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        // Same pictures as the exterior tab, so the two tabs differ only in TAG and captions. On a
        // wall host with a steel tool, the folder becomes ...\ImagesM\Tabs\CNC\.
        BaseImageName = "CNC_Nailing_Tab1";
        SetDefaultImages();
    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
      
    }
}
