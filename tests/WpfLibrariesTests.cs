/*
 * Checks two behaviours through their visible results. Localized string lookup falls back when a
 * key is missing, and applying localized text to a form changes only the controls that have an
 * entry. A combo-box view model raises change notifications only when a property actually gets a
 * new value.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using BelneRio.Common.Model;
using BelneRio.CommonControls.UI.DisplayModel;
using BelneRio.SmartBrowser.Mui;
using BelneRio.Utilities.AppDomainUtils;
using Xunit;

namespace BelneRio.Tests
{
    public class LocalizationTests
    {
        [Fact]
        public void KeyWithoutEntryGivesTheDefault()
        {
            // The overload taking a default string returns that default for a missing key, while
            // the overload taking format arguments returns null.
            Assert.Equal("Fallback", SmartBrowserMui.GetString("captionUnknown", "Fallback"));
            Assert.Null(SmartBrowserMui.GetString("captionUnknown", new object[] { 1 }));
            // A key that only the caller's own table holds is not this assembly's.
            Assert.Null(SmartBrowserMui.GetString("formSettings", new object[] { 1 }));
        }

        private class SettingsForm : Form
        {
        }

        [Fact]
        public void ControlsWithAnEntryTakeItsTextAndOthersKeepTheirs()
        {
            // The expected captions below are English, so the language is set before any text is
            // applied.
            ConfigAppDomain.SetDesiredLanguage("en");
            using var form = new SettingsForm { Name = "formSettings", Text = "form" };
            var panel = new Panel { Name = "panelButtons", Text = "panel" };
            var apply = new Button { Name = "buttonApply", Text = "apply" };
            var close = new Button { Name = "buttonClose", Text = "close" };
            panel.Controls.Add(apply);
            panel.Controls.Add(close);
            form.Controls.Add(panel);

            // The button nested inside the panel is also renamed, so the call reaches controls
            // below the top level.
            SmartBrowserMui.SetControlsText(form);

            Assert.Equal("Settings", form.Text);
            // The panel and the close button have no entry, so their original text is left as it
            // was.
            Assert.Equal("panel", panel.Text);
            Assert.Equal("Apply", apply.Text);
            Assert.Equal("close", close.Text);
        }
    }

    public class ComboBoxVmTests
    {
        [Fact]
        public void NewValuesRaisePropertyChangedAndTheSameValueDoesNot()
        {
            var vm = new ComboBoxVm<int>();
            var raised = new List<string>();
            vm.PropertyChanged += (_, e) => raised.Add(e.PropertyName);
            var items = new ObservableCollection<DisplayModel<int>> { new DisplayModel<int>("one", "One", 1) };

            // Each value is assigned twice. Only the first assignment raises a notification, so
            // exactly two names are recorded, in assignment order.
            vm.CurrentItem = 1;
            vm.CurrentItem = 1;
            vm.AvailableItems = items;
            vm.AvailableItems = items;

            Assert.Equal(new[] { "CurrentItem", "AvailableItems" }, raised);
        }
    }
}
