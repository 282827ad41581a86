/*
 * Sets up the sheathing dimensions tab. Its TAG and base image name are the same text,
 * SheathingDimensionsTree_Tab1, and its pictures come from the SheatingDimensions folder.
 */
using BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using BelneRio.CommonControls.UI.TreeConfiguration.Classes;
using BelneRio.Wpf.Extensions.EventsHandlers.WeakAction;

namespace BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

public class SheatingDimensionsTabProvider : MouseMoveChangeImageTabBase
{
    public SheatingDimensionsTabProvider() : base()
    
    {
        TAG = "SheathingDimensionsTree_Tab1";
        DisplayName = Ac.Mui.Localization.GetString("globalCaptionSheatingDimensions");
        BaseImagePath = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheatingDimensions\\";
        BaseImageName = "SheathingDimensionsTree_Tab1";
        // The defaults are SheathingDimensionsTree_Tab1_2D.png and
        // SheathingDimensionsTree_Tab1_3D.png in that folder, or in its ImagesM, ImagesFloorMetal
        // or ImagesFloorWood counterpart.
        SetDefaultImages();


    }



    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
      
    }


}
