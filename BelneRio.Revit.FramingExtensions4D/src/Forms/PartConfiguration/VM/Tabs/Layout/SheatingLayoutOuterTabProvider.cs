/*
 * Sets up the outer sheathing layout tab. It is tagged SheathingLayoutTab and uses the
 * Sheathing_LayoutTree_Tab2 pictures from the SheathingLayout folder.
 */
using BelneRio.Revit.FramingExtensions4D.Classes.Utils;
namespace BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;

public class SheatingLayoutOuterTabProvider : MouseMoveChangeImageTabBase
{
    public SheatingLayoutOuterTabProvider() : base()
    {
        TAG = "SheathingLayoutTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating", "");
        BaseImagePath = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
        // With a wall host and IsSteelTool false, the default outer image is
        // ...\SheathingLayout\Sheathing_LayoutTree_Tab2_3D.png.
        BaseImageName = "Sheathing_LayoutTree_Tab2";
        SetDefaultImages();
    }


    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    
    }
}
