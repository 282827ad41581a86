/*
 * Sets up the L connection tab for outer corner with inner sheathing. It is tagged
 * PartConnectionSettingsWithSecondaryTab and uses the LConnectionTree_Tab1 pictures.
 */
namespace BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;

public class LOutterCornerInnerTabProvider : MouseMoveChangeImageTabBase
{
    public bool IsModification { get; set; }

    public LOutterCornerInnerTabProvider() : base()
    {
        TAG = "PartConnectionSettingsWithSecondaryTab";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionOuterInnerSheating");
        BaseImagePath = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Inner-Sheating\\";
        // The caption key uses "Outer" while the class name is spelled "Outter"; go by the key
        // when searching resources.
        BaseImageName = "LConnectionTree_Tab1";
        SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
     
    }
}
