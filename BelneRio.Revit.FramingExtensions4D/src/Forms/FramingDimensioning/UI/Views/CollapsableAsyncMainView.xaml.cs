/*
 * Shows a window that switches between a narrow collapsed strip and the width it first settled at.
 * The first size change with a nonzero previous width records that width, fixes it, and applies
 * any start-collapsed request. After that, the template's collapse button switches the width, icon
 * and title. Once the native handle exists, the corners are set not to round and the minimize and
 * maximize buttons are hidden.
 */
using BelneRio.Wpf.Preload;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using BelneRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using BelneRio.Wpf.Styles.Controls;

namespace BelneRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

public partial class CollapsableAsyncMainView : Window
{
	private enum DwmWindowCornerPreference
	{
		DWMWCP_DEFAULT = 0,
		DWMWCP_DONOTROUND = 1,
		DWMWCP_ROUND = 2,
		DWMWCP_ROUNDSMALL = 3
	}

	/// <summary>
	/// Collapsed width in device-independent units; IsCollapsed treats any width within 1 of it as
	/// collapsed.
	/// </summary>
	private double _widthCollapsed = 59.0;

	/// <summary>
	/// Expanded width, which stays 0 until the first qualifying size change; expanding from
	/// collapsed restores it.
	/// </summary>
	private double _widthOnStart;

	private bool _startCollapsed;

	private string _title = string.Empty;

	[DllImport("dwmapi.dll")]
	private static extern int DwmSetWindowAttribute(nint hwnd, int attr, ref DwmWindowCornerPreference data, int dataSize);

	public CollapsableAsyncMainView(
		AsyncMainViewModel viewModel,
		string? title = null)
	{
		_title = title;
		Preloader.Load();
		InitializeComponent();
		base.DataContext = viewModel;
		base.SizeChanged += OnWindowSizeChanged;
		base.SourceInitialized += OnSourceInitialized;
	}

	private void OnSourceInitialized(object? sender, EventArgs e)
	{
		nint hwnd = new System.Windows.Interop.WindowInteropHelper(this).Handle;

		SetWindowSharpCorners(hwnd);
	}

	private void SetWindowSharpCorners(nint hwnd)
	{
		DwmWindowCornerPreference preference = DwmWindowCornerPreference.DWMWCP_DONOTROUND;

		// The size argument 4 matches the int-sized enum passed by reference, and the return code
		// is ignored.
		DwmSetWindowAttribute(hwnd, 33, ref preference, 4);
	}

	private void OnCloseClick(object sender, RoutedEventArgs e)
	{
		((Window)((FrameworkElement)sender).TemplatedParent).Close();
	}

	protected void OnWindowSizeChanged(object? sender, SizeChangedEventArgs e)
	{
		double newWidth = e.NewSize.Width;
		double previousWidth = e.PreviousSize.Width;
		// The two checks make this block run once, and skip the change that starts from the
		// initial zero width.
		if (_widthOnStart == 0.0 && previousWidth != 0.0)
		{
			_widthOnStart = newWidth;
			// Height stays sized to content while the width becomes fixed, so later Width
			// assignments take effect.
			base.SizeToContent = SizeToContent.Height;
			base.Width = newWidth;
			if (_startCollapsed)
			{
				SetStartAsCollapsed();
				// The flag is cleared after the call because SetStartAsCollapsed sets it to true
				// again.
				_startCollapsed = false;
			}
		}
	}

	public override void OnApplyTemplate()
	{
		DependencyObject templateChild = GetTemplateChild("btnCollapse");
		if (templateChild != null)
		{
			((Button)templateChild).Click += btnCollapseClick;
		}

		base.OnApplyTemplate();
	}

	public void SetStartAsCollapsed()
	{
		_startCollapsed = true;
		DependencyObject templateChild = GetTemplateChild("btnCollapse");
		base.Width = _widthCollapsed;
		if (templateChild != null)
		{
			(((Button)templateChild).Content as XamlImage).SetResourceReference(TemplateProperty, "Icon_ArrowsRight");
		}
	}

	public bool IsCollapsed()
	{
		// For example, a width of 59.6 counts as collapsed and 60.5 does not.
		return Math.Abs(base.Width - _widthCollapsed) < 1.0;
	}

	private void btnCollapseClick(object? sender, RoutedEventArgs? e)
	{
		// A width of exactly 59 restores the recorded width and title; any other width collapses
		// the window and blanks the title.
		switch (base.Width == _widthCollapsed)
		{
			case false:
				base.Width = _widthCollapsed;
				(((Button)sender).Content as XamlImage).SetResourceReference(TemplateProperty, "Icon_ArrowsRight");
				base.Title = "";
				break;
			case true:
				base.Width = _widthOnStart;
				(((Button)sender).Content as XamlImage).SetResourceReference(TemplateProperty, "Icon_ArrowsLeft");
				base.Title = _title;
				break;
		}
	}

	protected override void OnSourceInitialized(EventArgs e)
	{
		// The base call raises SourceInitialized, so the corner handler runs before the buttons
		// are hidden.
		base.OnSourceInitialized(e);
		this.HideMinimizeAndMaximizeButtons();
	}
}
