// Stand-in for the vendored XAML behaviours library (BelneRio.Microsoft.Xaml.Behaviors), which is not
// served by any registry. It holds only the one type the preloader creates so the library loads.
namespace BelneRio.Microsoft.Xaml.Behaviors.Media
{
    /// <summary>
    /// An action that plays a sound; here only created by the preloader.
    /// </summary>
    public class PlaySoundAction
    {
    }
}
