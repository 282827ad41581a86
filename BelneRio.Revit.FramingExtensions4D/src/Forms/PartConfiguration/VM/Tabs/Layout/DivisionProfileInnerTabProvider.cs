/*
 * Sets up the inner sheathing variant of the division profile tab. It is tagged DivisionProfileTab
 * and reuses the Sheathing_LayoutTree_Tab1 layout pictures.
 */
using BelneRio.Revit.FramingExtensions4D.Classes.Utils;
namespace BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;

public class DivisionProfileInnerTabProvider : MouseMoveChangeImageTabBase
{
    public DivisionProfileInnerTabProvider() : base()
    {
        TAG = "DivisionProfileTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating", "");
        BaseImagePath = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
        // This is the same picture as the other inner layout tabs, so hovering shows identical
        // defaults across them.
        BaseImageName = "Sheathing_LayoutTree_Tab1";
        SetDefaultImages();
    }


    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
   
    }
}
