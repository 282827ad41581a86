using System.Windows.Controls;

namespace BelneRio.Wpf.Styles.Controls
{
    /// <summary>
    /// An icon drawn by its template; the icon templates ("Icon_...") are in Icons.xaml.
    /// </summary>
    public class XamlImage : Control
    {
    }
}
