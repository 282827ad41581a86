/*
 * Sets up a T connection tab under the shared TAG PartConnectionSettingsWithSecondaryTab, with the
 * TConnectionTree_Tab1 pictures from the T image folder.
 */
namespace BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

public class ConnectionTabProvider : MouseMoveChangeImageTabBase
{
    public bool IsModification { get; set; }

    public ConnectionTabProvider() : base()
    {
        TAG = "PartConnectionSettingsWithSecondaryTab";
        // The caption is read through Ac.Mui.Localization.GetString with the key alone, with no
        // fallback text given.
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionTConnectionInnerSheating");
        BaseImagePath = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\T\\";
        BaseImageName = "TConnectionTree_Tab1";
        SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
      
    }
}
