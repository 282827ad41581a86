using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using BelneRio.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using BelneRio.Revit.FramingExtensions4D.Classes;
using BelneRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using BelneRio.Utilities.AppDomainUtils;
using BelneRio.Wpf.Extensions.Base;

namespace BelneRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

public class ConfigurationSelectionMainViewModel : ViewModelBaseForDetails
{
}

public class ConfigurationSettingsMainViewModel : ViewModelBaseForDetails
{
}

/// <summary>
/// View model of the collapsable window that shows a long-running task.
/// </summary>
public class AsyncMainViewModel : BindableBase
{
}

/// <summary>
/// The sides of a view whose framing is dimensioned, and whether dimensions join between them.
/// </summary>
public class DimensionConfigurationMainViewModel : ViewModelBaseForDetails
{
	private const string FileName = "DimensionSides.xml";

	private ICommand _acceptCommand;

	public ObservableCollection<DimensionSideAndJoinBetweenItem> DimensionSides { get; } = new();

	/// <summary>
	/// The window's OK button: accepts the dialog, which saves the sides.
	/// </summary>
	public ICommand AcceptCommand => _acceptCommand ??= new RelayCommandWithRS(_ => CloseView(true));

	/// <summary>
	/// Reads the saved sides; Front, Back and Side when none are saved.
	/// </summary>
	public void Load()
	{
		var saved = ApplicationData.DeserializeXml(typeof(List<DimensionSideAndJoinBetweenItem>), FileName, true) as List<DimensionSideAndJoinBetweenItem>;
		var sides = saved ?? new[] { DimensionElementsInViewPosition.Front, DimensionElementsInViewPosition.Back, DimensionElementsInViewPosition.Side }
			.Select(position => new DimensionSideAndJoinBetweenItem { Position = position }).ToList();

		DimensionSides.Clear();
		foreach (var side in sides)
			DimensionSides.Add(side);
	}

	/// <summary>
	/// Saves the sides when the dialog is accepted, then asks the window to close.
	/// </summary>
	public override void CloseView(bool result)
	{
		if (result)
			ApplicationData.SerializeXml(DimensionSides.ToList(), FileName);
		base.CloseView(result);
	}
}
