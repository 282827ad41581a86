/*
 * Sets up the CNC nailing tab. It gets a fixed TAG, tab and group-box captions from the same
 * localization key, and the CNC_Nailing_Tab1 pictures from the CNC image folder.
 */
using BelneRio.Revit.FramingExtensions4D.Classes.Utils;

namespace BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class CncNailingTab : MouseMoveChangeImageTabBase
{
    public CncNailingTab() : base()
    {
        TAG = "CncNailingTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");
        GroupBoxDisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");
        BaseImagePath = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        BaseImageName = "CNC_Nailing_Tab1";
        // Must run last, because it builds both image paths from the BaseImagePath and
        // BaseImageName assigned just above.
        SetDefaultImages();
    }
}
