/*
 * Sets up the L connection tab for inner corner with inner sheathing. It is tagged
 * PartConnectionSettingsWithSecondaryTab and uses the LConnectionTree_Tab2 pictures.
 */
namespace BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;

public class LInnerCornerInnerTabProvider : MouseMoveChangeImageTabBase
{
    public bool IsModification { get; set; }

    public LInnerCornerInnerTabProvider() : base()
    {
        TAG = "PartConnectionSettingsWithSecondaryTab";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionInnerInnerSheating");
        BaseImagePath = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Inner-Sheating\\";
        // VInnerCornerInnerTab reuses this base name but reads it from the V folder, so the two
        // tabs show different files.
        BaseImageName = "LConnectionTree_Tab2";
        SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}
