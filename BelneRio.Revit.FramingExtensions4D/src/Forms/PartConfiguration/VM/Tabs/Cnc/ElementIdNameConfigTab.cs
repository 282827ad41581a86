/*
 * Sets up the element identification tab with its TAG, a caption that falls back to "Element
 * Identification", and the CNC_Mark_Tab pictures.
 */
namespace BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class ElementIdNameConfigTab : MouseMoveChangeImageTabBase
{
    public ElementIdNameConfigTab() : base()
    {
        TAG = "ElementIdNameConfigTab";
        DisplayName = Classes.Utils.FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
        BaseImagePath = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        BaseImageName = "CNC_Mark_Tab";
        SetDefaultImages();
    }


    /// <summary>
    /// The body is empty, so calling it leaves the images set by SetDefaultImages and the hover
    /// commands as they are.
    /// </summary>
    public void RefreshTabImages(SheathingConfigurationVM settings)
    {

    }
}
