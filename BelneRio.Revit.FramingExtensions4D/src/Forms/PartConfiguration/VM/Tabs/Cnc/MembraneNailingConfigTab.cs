/*
 * Sets up the membrane nailing tab. It gets a TAG, a caption falling back to "Membrane Nailing",
 * and MembraneNailing_Tab pictures from the CNC image folder. No group-box caption is set here.
 */
using BelneRio.CommonControls.UI.TreeConfiguration.Classes;
using BelneRio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using BelneRio.Revit.FramingExtensions4D.Classes.Utils;
using BelneRio.Wpf.Extensions.EventsHandlers.WeakAction;

namespace BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
{

    public MembraneNailingConfigTab() : base()
    {
        TAG = "MembraneNailingConfigTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionMembraneNailing", "Membrane Nailing");
        BaseImagePath = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        BaseImageName = "MembraneNailing_Tab";
        // On a non-wall host with IsSteelTool true, the outer image becomes
        // ...\ImagesFloorMetal\Tabs\CNC\MembraneNailing_Tab_3D.png.
        SetDefaultImages();
    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
   
    }
}
