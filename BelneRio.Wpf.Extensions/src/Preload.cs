namespace BelneRio.Wpf.Extensions
{
    /// <summary>
    /// Created by the preloader so that this library is loaded before the first screen opens.
    /// </summary>
    public class WpfStylesPreload
    {
    }

    /// <summary>
    /// Created by the preloader so that the behaviours of this library are loaded with it.
    /// </summary>
    public class TextChangedBehavior
    {
    }
}
