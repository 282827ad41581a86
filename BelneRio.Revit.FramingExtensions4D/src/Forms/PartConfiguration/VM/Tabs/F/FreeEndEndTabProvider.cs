/*
 * Sets up the free end connection tab for outer sheathing. It is tagged
 * PartEndConnectionSettingsTab like both FreeStartEnd tabs and uses the EndConnectionTree_Tab4
 * pictures.
 */
using BelneRio.Revit.FramingExtensions4D.Classes.Utils;

namespace BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;

public class FreeEndEndTabProvider : MouseMoveChangeImageTabBase
{
    public FreeEndEndTabProvider() : base()
    {
        TAG = "PartEndConnectionSettingsTab";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionFreeEndEndConnectionSheathing");
        BaseImagePath = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Free-End-Outer\\";
        BaseImageName = "EndConnectionTree_Tab4";
        // Only the folder and base name tell the images of the three end-connection tabs apart,
        // since they share one TAG.
        SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
       
    }
}
