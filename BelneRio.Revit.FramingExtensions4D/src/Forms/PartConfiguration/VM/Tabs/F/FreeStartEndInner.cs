/*
 * Sets up the start and end connection tab for inner sheathing. It is tagged
 * PartEndConnectionSettingsTab and reads the EndConnectionTree_Tab1 pictures from its own folder.
 */
using BelneRio.Revit.FramingExtensions4D.Classes.Utils;
namespace BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;

public class FreeStartEndInner : MouseMoveChangeImageTabBase
{

    public FreeStartEndInner() : base()
    {
        TAG = "PartEndConnectionSettingsTab";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionStartEndConnectionInnerSheathing");
        BaseImagePath = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Inner\\";
        BaseImageName = "EndConnectionTree_Tab1";
        // With a wall host and IsSteelTool false, the default inner image is
        // ...\Start-End-Connection-Inner\EndConnectionTree_Tab1_2D.png.
        SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
      
    }
}
