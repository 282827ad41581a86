/*
 * Builds one shared resource set plus a light and a dark set, keyed by theme type, when
 * constructed.
 */
using System.Collections.Generic;

namespace BelneRio.Wpf.Styles;

internal class AvailableThemeResources
{
	public IThemeResources CommonResources { get; set; }
	public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = [];
	public AvailableThemeResources()
	{
		CommonResources = new CommonTheme();
		// Dictionary.Add throws on a repeated key, so each theme type maps to exactly one resource
		// set.
		ThemesResources.Add(ThemeType.Light, new LightTheme());
		ThemesResources.Add(ThemeType.Dark, new DarkTheme());
	}
}
