/*
 * Code-behind for a WPF user control whose constructor loads the XAML-defined layout via
 * InitializeComponent.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace BelneRio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// SheathingNestingView.xaml 的交互逻辑
    /// </summary>
    public partial class SheathingNestingView : UserControl
    {
        public SheathingNestingView()
        {
            try
            {
                this.InitializeComponent();
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace, so XAML load failures reach the
                // caller unchanged.
                throw;
            }
        }

    }
}
