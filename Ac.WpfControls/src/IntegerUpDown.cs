using System.Windows.Controls;

namespace Ac.WpfControls
{
    /// <summary>
    /// A control for a whole number; the preloader creates one so this library loads.
    /// </summary>
    public class IntegerUpDown : Control
    {
    }
}
