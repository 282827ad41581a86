/*
 * Sets up the V connection tab for outer corner with inner sheathing. It reuses the
 * LConnectionTree_Tab1 base name with pictures from the V folder.
 */
namespace BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V;

public class VOuterCornerInnerTab :  MouseMoveChangeImageTabBase
{
    public bool IsModification { get; set; }

    public VOuterCornerInnerTab() : base()
    {
        TAG = "PartConnectionSettingsWithSecondaryTab";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionOuterInnerSheating");
        BaseImagePath = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Inner-Sheating\\";
        BaseImageName = "LConnectionTree_Tab1";
        // The defaults are LConnectionTree_Tab1_2D.png and LConnectionTree_Tab1_3D.png in that
        // folder.
        SetDefaultImages();
    }

}
