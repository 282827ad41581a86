namespace BelneRio.HelpWindow.ToolTipModlessWindow
{
    /// <summary>
    /// One entry of the help tool-tip window; the preloader creates one so this library loads.
    /// </summary>
    public class HelpItem
    {
    }
}
