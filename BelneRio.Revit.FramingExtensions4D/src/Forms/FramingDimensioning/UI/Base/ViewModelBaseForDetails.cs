using System;
using BelneRio.Wpf.Extensions.Base;

namespace BelneRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

/// <summary>
/// View model of a dialog: it asks its window to close through Close, with the dialog's result.
/// </summary>
public class ViewModelBaseForDetails : BindableBase
{
	public event Action<bool> Close;

	public virtual void CloseView(bool result)
	{
		Close?.Invoke(result);
	}
}
