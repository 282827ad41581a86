/*
 * A plain tree tab holding only the caption and TAG passed to it, without the mouse-driven images
 * of MouseMoveChangeImageTabBase.
 */
using BelneRio.CommonControls.UI.TreeConfiguration.Classes;


namespace BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

public class TreeWindowTab:TreeViewTabProviderBase
{
    public TreeWindowTab(string displayName,string tag)
    {
        TAG = tag;
        DisplayName = displayName;
    }
}
