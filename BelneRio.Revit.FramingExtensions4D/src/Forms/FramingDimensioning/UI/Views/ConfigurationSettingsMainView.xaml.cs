/*
 * Hosts a settings dialog bound to its view model. A Close event from the view model ends the
 * dialog with that result, while any other close reports false to both the view model and the
 * caller.
 */
using System.Windows;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using BelneRio.Common.UI.ViewInitialization;
using BelneRio.Common.UI.ViewInitialization.ViewInitiliazers;
using BelneRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace BelneRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

public partial class ConfigurationSettingsMainView : Window
{
	public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel) : this(viewModel, new EmptyViewInitializer())
	{

	}

	public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel, IViewInitializer viewInitializer)
	{
		InitializeComponent();
		viewInitializer.InitializeView(this);
		base.DataContext = viewModel;
		viewModel.Close += CloseView;
		base.Closing += ViewClosing;
	}
	private void ViewClosing(object? sender, CancelEventArgs e)
	{
		Closing -= ViewClosing;
		((ConfigurationSettingsMainViewModel)base.DataContext).Close -= CloseView;
		((ConfigurationSettingsMainViewModel)base.DataContext).CloseView(false);
		DialogResult = false;
		// Clearing DataContext detaches the window's bindings from the view model.
		DataContext = null;

	}

	private void CloseView(bool result)
	{
		// ViewClosing is removed first so the Close below keeps this result instead of forcing
		// false and calling back into the view model.
		Closing -= ViewClosing;
		((ConfigurationSettingsMainViewModel)base.DataContext).Close -= CloseView;
		DialogResult = result;
		Close();
	}

}
