/*
 * Builds and discards one object of each listed WPF style, control, behavior and telemetry type,
 * so their assemblies load and type initialization runs before first real use.
 */
using Ac.WpfControls;
using BelneRio.HelpWindow.ToolTipModlessWindow;
using BelneRio.DataAnalytics;
using BelneRio.Wpf.Common;
using BelneRio.Wpf.Controls;
using BelneRio.Wpf.Extensions;
using BelneRio.Wpf.Styles;
using BelneRio.Microsoft.Xaml.Behaviors.Media;

namespace BelneRio.Wpf.Preload;

public static class Preloader
{
    public static void Load()
    {
        _ = new Extensions.WpfStylesPreload();
        _ = new Styles.WpfStylesPreload();
        _ = new Controls.Preload();
        _ = new Common.Preload();
        _ = new IntegerUpDown();
        _ = new TextChangedBehavior();
        _ = new HelpItem();
        _ = new PlaySoundAction();
        // The created event is not kept; only the loading that the call triggers matters.
        TelemetryEvent.Create("dummy", "dummy", 1);
    }
}
