namespace BelneRio.Wpf.Styles
{
    /// <summary>
    /// Created before a screen's markup is built so that this library, and its styles, are loaded.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
