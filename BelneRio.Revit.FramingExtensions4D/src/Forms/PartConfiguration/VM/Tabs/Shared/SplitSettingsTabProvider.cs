/*
 * Sets up the special layout tab, with the caption fallback "Special Layout". It borrows the outer
 * sheathing layout picture Sheathing_LayoutTree_Tab2 from the SheathingLayout folder.
 */
using BelneRio.Revit.FramingExtensions4D.Classes.Utils;

namespace BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;

public class SplitSettingsTabProvider : MouseMoveChangeImageTabBase
{
    public SplitSettingsTabProvider() : base()
    {
        TAG = "SplitSettingsTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionSpecialLayout", "Special Layout");
        BaseImagePath = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
        // Because of this, its default images match those of SheatingLayoutOuterTabProvider
        // exactly.
        BaseImageName = "Sheathing_LayoutTree_Tab2";
        SetDefaultImages();
    }


    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
     
    }
}
