/*
 * Forwards text lookups and control-text updates to Ac.Mui.Localization, handing the string
 * lookups this assembly so they are made on its behalf.
 */
using System.Windows.Forms;
namespace BelneRio.SmartBrowser.Mui;
public static class SmartBrowserMui
  {
  /// <summary>
  /// NoInlining keeps GetExecutingAssembly inside this method; if it were inlined into a caller
  /// from another assembly, it could report that caller's assembly instead.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static string GetString (string mlCode, string defaultValue = "")
    {
    return Ac.Mui.Localization.GetString (System.Reflection.Assembly.GetExecutingAssembly(), mlCode, defaultValue, null, false, false);
    }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static string GetString (string name, object[] arguments)
    {
    return Ac.Mui.Localization.GetString (System.Reflection.Assembly.GetExecutingAssembly(), name, arguments, null, null, false, false);
    }
  public static void SetControlsText (Control container)
    {
    Ac.Mui.Localization.SetControlsText (container);
    }
  }

public class SmartBrowserMuiHack
{
}
