/*
 * Sets up the L connection tab for inner corner with outer sheathing. It is tagged
 * PartConnectionSettingsWithSecondaryTab and uses the LConnectionTree_Tab4 pictures.
 */
namespace BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;

public class LInnerCornerOuterTabProvider : MouseMoveChangeImageTabBase
{
    public bool IsModification { get; set; }

    public LInnerCornerOuterTabProvider() : base()
    {
        TAG = "PartConnectionSettingsWithSecondaryTab";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionInnerOuterSheating");
        BaseImagePath = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Outer-Sheating\\";
        // The Tab number is not in folder order: this inner-outer tab uses Tab4, while inner-inner
        // uses Tab2.
        BaseImageName = "LConnectionTree_Tab4";
        SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}
