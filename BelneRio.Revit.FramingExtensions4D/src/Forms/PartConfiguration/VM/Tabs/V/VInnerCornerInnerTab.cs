/*
 * Sets up the V connection tab for inner corner with inner sheathing. It reuses the
 * LConnectionTree_Tab2 base name but reads the pictures from the V folder.
 */
namespace BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V;

public class VInnerCornerInnerTab : MouseMoveChangeImageTabBase
{
    public bool IsModification { get; set; }

    public VInnerCornerInnerTab() : base()
    {
        TAG = "PartConnectionSettingsWithSecondaryTab";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionInnerInnerSheating");
        BaseImagePath = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Inner-Sheating\\";
        BaseImageName = "LConnectionTree_Tab2";
        // Unlike its L counterpart, this class has no RefreshTabImages method.
        SetDefaultImages();
    }
}
