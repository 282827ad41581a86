/*
 * Hosts a dialog bound to the given view model and closes it with the result the view model
 * reports through its Close event.
 */
using System.Windows;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using BelneRio.Common.UI.ViewInitialization;
using BelneRio.Common.UI.ViewInitialization.ViewInitiliazers;
using BelneRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using BelneRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using BelneRio.Wpf.Preload;

namespace BelneRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

public partial class ConfigurationSelectionMainView : Window
{
	public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel) : this(viewModel, new EmptyViewInitializer())
	{
	}

	public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel, IViewInitializer viewInitializer)
	{
		Preloader.Load();
		InitializeComponent();
		viewInitializer.InitializeView(this);
		base.DataContext = viewModel;
		viewModel.Close += CloseView;
		base.Closing += ViewClosing;
	}
	/// <summary>
	/// Detaching here also covers closes that do not go through CloseView, so the view model stops
	/// calling this window.
	/// </summary>
	private void ViewClosing(object? sender, CancelEventArgs? e)
	{
		((ConfigurationSelectionMainViewModel)base.DataContext).Close -= CloseView;
	}

	private void CloseView(bool result)
	{
		((ConfigurationSelectionMainViewModel)base.DataContext).Close -= CloseView;
		// The result is set before Close so the dialog's caller receives it.
		DialogResult = result;
		Close();
	}

}
