/*
 * Sets up the L connection tab for outer corner with outer sheathing. It is tagged
 * PartConnectionSettingsWithSecondaryTab and uses the LConnectionTree_Tab3 pictures.
 */
namespace BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;

public class LOuterCornerOuterTabProvider : MouseMoveChangeImageTabBase
{
    public bool IsModification { get; set; }

    public LOuterCornerOuterTabProvider() : base()
    {
        TAG = "PartConnectionSettingsWithSecondaryTab";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionOuterOutterSheating");
        BaseImagePath = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Outer-Sheating\\";
        // With a wall host and IsSteelTool true, the folder becomes
        // ...\ImagesM\Tabs\L\Outer-Corner-Outer-Sheating\.
        BaseImageName = "LConnectionTree_Tab3";
        SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
        
    }
}
