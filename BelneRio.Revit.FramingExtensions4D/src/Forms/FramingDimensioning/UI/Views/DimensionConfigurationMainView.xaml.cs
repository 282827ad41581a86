/*
 * Hosts the dimension configuration dialog. It loads the view model once the window is loaded and
 * ends with the result the view model reports through Close. Any other close reports false.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using BelneRio.Common.UI.ViewInitialization;
using BelneRio.Common.UI.ViewInitialization.ViewInitiliazers;
using BelneRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using BelneRio.Wpf.Preload;

namespace BelneRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

public partial class DimensionConfigurationMainView : Window
{

	public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel) : this(viewModel, new EmptyViewInitializer())
	{

	}

	public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel, IViewInitializer viewInitializer)
	{
		Preloader.Load();
		InitializeComponent();
		viewInitializer.InitializeView(this);
		base.DataContext = viewModel;
		Loaded += Load;
		viewModel.Close += CloseView;
		base.Closing += ViewClosing;
	}

	private void ViewClosing(object? sender, CancelEventArgs e)
	{
		// Both handlers are detached before the view model is called, so nothing re-enters this
		// window.
		Closing -= ViewClosing;
		((DimensionConfigurationMainViewModel)base.DataContext).Close -= CloseView;
		((DimensionConfigurationMainViewModel)base.DataContext).CloseView(false);
		DialogResult = false;
		DataContext = null;
	}

	private void CloseView(bool result)
	{
		// Detaching ViewClosing lets the Close below keep this result instead of forcing false.
		Closing -= ViewClosing;
		((DimensionConfigurationMainViewModel)base.DataContext).Close -= CloseView;
		DialogResult = result;
		Close();
	}

	private void Load(object? sender, EventArgs args)
	{
		// Unsubscribing makes the view model's Load run only once, even if Loaded fires again.
		Loaded -= Load;
		((DimensionConfigurationMainViewModel)base.DataContext).Load();
	}
}
