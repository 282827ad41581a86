/*
 * Sets up the start and end connection tab for outer sheathing. It is tagged
 * PartEndConnectionSettingsTab and reads the EndConnectionTree_Tab2 pictures from its own folder.
 */
using BelneRio.Revit.FramingExtensions4D.Classes.Utils;
namespace BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;

public class FreeStartEndOuter : MouseMoveChangeImageTabBase
{
    public FreeStartEndOuter() : base()
    {
        TAG = "PartEndConnectionSettingsTab";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");
        BaseImagePath = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Outer\\";
        // With a wall host and IsSteelTool false, the default outer image is
        // ...\Start-End-Connection-Outer\EndConnectionTree_Tab2_3D.png.
        BaseImageName = "EndConnectionTree_Tab2";
        SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
       
    }
}
