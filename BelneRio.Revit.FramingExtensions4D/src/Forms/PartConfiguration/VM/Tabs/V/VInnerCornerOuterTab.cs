/*
 * Sets up the V connection tab for inner corner with outer sheathing. It reuses the
 * LConnectionTree_Tab4 base name with pictures from the V folder.
 */
namespace BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V;

public class VInnerCornerOuterTab : MouseMoveChangeImageTabBase
{

    public bool IsModification { get; set; }

    public VInnerCornerOuterTab() : base()
    {
        TAG = "PartConnectionSettingsWithSecondaryTab";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionInnerOuterSheating");
        BaseImagePath = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Outer-Sheating\\";
        BaseImageName = "LConnectionTree_Tab4";
        // On a non-wall host the folder becomes ImagesFloorMetal or ImagesFloorWood.
        SetDefaultImages();
    }
    

}
