/*
 * Sets up the V connection tab for outer corner with outer sheathing. It reuses the
 * LConnectionTree_Tab3 base name with pictures from the V folder.
 */
namespace BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V;

public class VOuterCornerOuterTab : MouseMoveChangeImageTabBase
{
    public bool IsModification { get; set; }

    public VOuterCornerOuterTab() : base()
    {
        TAG = "PartConnectionSettingsWithSecondaryTab";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionOuterOutterSheating");
        BaseImagePath = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Outer-Sheating\\";
        BaseImageName = "LConnectionTree_Tab3";
        // Must follow the two assignments above, because the default image paths are built from
        // them.
        SetDefaultImages();
    }
}
