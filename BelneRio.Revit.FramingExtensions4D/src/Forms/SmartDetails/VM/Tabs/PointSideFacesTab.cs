/*
 * Builds the view model for the point side faces tab, in the same way as the end faces tab. The
 * base receives the delegates, and this class only sets its tag and image.
 */
using BelneRio.CommonControls.UI.TreeConfiguration.Classes;
using BelneRio.Revit.FramingExtensions4D.Classes.Utils;
using BelneRio.Wpf.Extensions.EventsHandlers.WeakAction;
using BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace BelneRio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointSideFacesTab : MouseMoveChangeImageTabBase
    {
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// The two actions and two predicates go to MouseMoveChangeImageTabBase unchanged, and this
        /// class stores none of them.
        /// </summary>
        public PointSideFacesTab(
            WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
            WeakFunc<bool> canAddTab,
            WeakFunc<bool> canRemoveTab)
            : base(
                  addTabAction,
                  removeTabAction,
                  canAddTab,
                  canRemoveTab)
        {
            // nameof gives "PointSideFacesTab", which tells this tab apart from the end faces tab.
            TAG = nameof(PointSideFacesTab);
            // The localized name of PointSideFacesTree_Tab1_2D_X.png completes a pack URI into the
            // same Tabs resource folder that the end faces tab uses.
            TabInnerImage = $"pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\{LocalizedFileNameProvider.GetLocalizedFileName("PointSideFacesTree_Tab1_2D_X.png")}";
        }
    }
}
