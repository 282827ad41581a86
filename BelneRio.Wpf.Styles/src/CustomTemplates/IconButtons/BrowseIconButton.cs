using System.Windows.Controls;

namespace BelneRio.Wpf.Styles.CustomTemplates.IconButtons
{
    /// <summary>
    /// The button that opens a browse dialog beside a path.
    /// </summary>
    public class BrowseIconButton : Button
    {
        public BrowseIconButton()
        {
            Content = "...";
        }
    }
}
