namespace BelneRio.Wpf.Common
{
    /// <summary>
    /// Created by the preloader so that this library is loaded before the first screen opens.
    /// </summary>
    public class Preload
    {
    }
}
