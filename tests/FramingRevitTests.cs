/*
 * xUnit tests of the framing add-in against in-memory Revit documents: view renaming and its
 * warning log, writing mark parameters, the brace-group pick filter that reads a host's frame XML
 * from a parameter, and the dimension-side dialog that saves only on accept.
 * AssemblyErrorLoger.Items is static and shared, so the view tests clear it in their constructor,
 * and the dialog tests point the app-data folder at a fresh product name and delete it afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using BelneRio.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using BelneRio.Revit.FramingExtensions4D.Classes;
using BelneRio.Revit.FramingExtensions4D.Classes.Framing;
using BelneRio.Revit.FramingExtensions4D.Classes.Framing.Bracing.BraceGroups.Modify;
using BelneRio.Revit.FramingExtensions4D.Classes.WorkShop;
using BelneRio.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using BelneRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using BelneRio.Utilities.AppDomainUtils;
using BelneRio.WorkshopDrawings.Assembly.Log;
using Xunit;

namespace BelneRio.Tests
{
    public class ViewConfigItemTests
    {
        private readonly Document _document = new Document();
        private readonly View _view;

        public ViewConfigItemTests()
        {
            // English is set because the warning text is compared word for word below.
            ConfigAppDomain.SetDesiredLanguage("en");
            // xUnit builds a new instance per test, so this clears entries left in the static log
            // by earlier tests.
            AssemblyErrorLoger.Items.Clear();
            // Section 12 and Section 1 are taken before the view under test is added, so renames
            // to them collide.
            foreach (var name in new[] { "Section 12", "Section 1" })
                _document.Add(new View()).Name = name;
            _view = _document.Add(new View());
            _view.Name = "Plan";
        }

        [Fact]
        public void FreeNameIsSetAndATakenOneGetsTheFirstFreeNumberedName()
        {
            Assert.True(new ViewConfigItem().SetViewName(_view, "Elevation"));
            Assert.Equal("Elevation", _view.Name);
            Assert.Empty(AssemblyErrorLoger.Items);

            // Section 12 is taken; with retries the view gets the first free numbered name,
            // Section 2, since Section 1 is also taken, and the call gives false because the asked
            // name was not used.
            Assert.False(new ViewConfigItem().SetViewName(_view, "Section 12", "", true));
            Assert.Equal("Section 2", _view.Name);
            var warning = Assert.Single(AssemblyErrorLoger.Items);
            Assert.Equal(ReportItemType.Warning, warning.Type);
            Assert.Same(_view, warning.Element);
            Assert.Equal("The view could not be named \"Section 12\".", warning.Message);
        }

        [Fact]
        public void TakenNameWithoutRetriesKeepsTheNameAndLogsOnlyWhenAsked()
        {
            // Prefix and name give the taken Section 12; with no retries the view keeps Plan, and
            // the last false keeps the failure out of the log.
            Assert.False(new ViewConfigItem().SetViewName(_view, "12", "Section ", false, false));
            Assert.Equal("Plan", _view.Name);
            Assert.Empty(AssemblyErrorLoger.Items);
            // With the default arguments the same failure is logged once.
            Assert.False(new ViewConfigItem().SetViewName(_view, "Section 1"));
            Assert.Single(AssemblyErrorLoger.Items);
            // A null view is not treated as a failure: the call gives true.
            Assert.True(new ViewConfigItem().SetViewName(null, "Section 1"));
        }
    }

    public class MarkParametersTests
    {
        [Fact]
        public void FramingValuesAreWrittenThenTheBaseValues()
        {
            var element = new Document().Add(new Element());
            foreach (var name in new[] { "Framing", "Framing Layer", "Mark", "FM Wood Grade" })
                element.AddParameter(name, "old");
            var mark = new MarkParametersWithFramingLayer { Framing = "host-uid", FramingLayer = "Outer", Mark = "S1", FmWoodGrade = "C24" };

            // Without its flag Apply writes Framing, Framing Layer and Mark but leaves FM Wood
            // Grade as it was; with true it also writes the wood grade.
            mark.Apply(element);
            Assert.Equal(new[] { "host-uid", "Outer", "S1", "old" },
                new[] { "Framing", "Framing Layer", "Mark", "FM Wood Grade" }.Select(n => element.LookupParameter(n).AsString()));

            mark.Apply(element, true);
            Assert.Equal("C24", element.LookupParameter("FM Wood Grade").AsString());
        }
    }

    public class BraceGroupElementSelectionFilterTests
    {
        /// <summary>
        /// The stud filter the pick's caller hands in: framing members only.
        /// </summary>
        private class StudFilter : ISelectionFilter
        {
            /// <summary>
            /// Only presence is checked, so a Framing parameter with a null value, as Stud(null)
            /// makes, still passes.
            /// </summary>
            public bool AllowElement(Element elem) => elem.LookupParameter("Framing") != null;
            public bool AllowReference(Reference reference, XYZ position) => false;
        }

        private readonly Document _document = new Document();

        /// <summary>
        /// The host carries its frame as XML in the Frame parameter, and that stored copy is what
        /// the filter under test sees.
        /// </summary>
        private Element Host(TotalFrame frame)
        {
            var host = _document.Add(new Element());
            host.AddParameter("Frame", Serialize(frame));
            return host;
        }

        private Element Stud(Element host)
        {
            var stud = _document.Add(new Element());
            // A null host leaves the Framing parameter present but empty, giving a stud with no
            // host.
            stud.AddParameter("Framing", host?.UniqueId);
            return stud;
        }

        [Fact]
        public void OnlyStudsInABracingGroupOfTheirWallFrameArePicked()
        {
            var filter = new BraceGroupElementSelectionFilter(new StudFilter());
            var frame = new TotalFrame { CommonWallFrameInfo = new CommonWallFrameInfo() };
            var wall = Host(frame);
            var braced = Stud(wall);
            var other = Stud(wall);
            frame.BracingGroupSegments.Add(new BracingGroupSegment { BeamUids = { braced.UniqueId } });
            // The segment is added after the host was made, so the frame is written again; later
            // changes to the object alone would not reach the filter.
            wall.LookupParameter("Frame").Set(Serialize(frame));

            Assert.True(filter.AllowElement(braced));
            Assert.False(filter.AllowElement(other));
            Assert.False(filter.AllowReference(new Reference(), new XYZ(0, 0, 0)));
        }

        [Fact]
        public void StudsWithoutAWallFrameOrRejectedByTheStudFilterAreNot()
        {
            var filter = new BraceGroupElementSelectionFilter(new StudFilter());
            // No CommonWallFrameInfo, so this frame is not a wall frame and its braced joist is
            // refused.
            var floorFrame = new TotalFrame();
            var floor = Host(floorFrame);
            var joist = Stud(floor);
            floorFrame.BracingGroupSegments.Add(new BracingGroupSegment { BeamUids = { joist.UniqueId } });
            floor.LookupParameter("Frame").Set(Serialize(floorFrame));
            var notStud = _document.Add(new Element());

            Assert.False(filter.AllowElement(joist));
            Assert.False(filter.AllowElement(Stud(null)));
            Assert.False(filter.AllowElement(notStud));
        }

        private static string Serialize(TotalFrame frame)
        {
            var xml = new StringWriter();
            new XmlSerializer(typeof(TotalFrame)).Serialize(xml, frame);
            return xml.ToString();
        }
    }

    public class DimensionConfigurationMainViewModelTests : IDisposable
    {
        public DimensionConfigurationMainViewModelTests()
        {
            // A fresh product folder name per test keeps saved settings apart from other runs;
            // Dispose deletes that folder.
            ConfigAppDomain.SetValue("ApplicationData_ProductH59", "BelneRioTest-" + Guid.NewGuid().ToString("N"));
            ConfigAppDomain.SetValue("ApplicationData_SubProductH59", "Tools");
        }

        public void Dispose() => Directory.Delete(ApplicationData.GetApplicationData(), true);

        [Fact]
        public void SidesAreSavedOnlyWhenTheDialogIsAccepted()
        {
            var results = new System.Collections.Generic.List<bool>();
            var vm = new DimensionConfigurationMainViewModel();
            vm.Close += results.Add;
            vm.Load();
            // A first load gives the three default sides Front, Back and Side.
            Assert.Equal(new[] { DimensionElementsInViewPosition.Front, DimensionElementsInViewPosition.Back, DimensionElementsInViewPosition.Side },
                vm.DimensionSides.Select(s => s.Position).ToArray());

            vm.DimensionSides.RemoveAt(1);
            vm.DimensionSides[0].CreateDimensions = true;
            // Closing with false does not save, so a reload still has three sides.
            vm.CloseView(false);
            var reloaded = new DimensionConfigurationMainViewModel();
            reloaded.Load();
            Assert.Equal(3, reloaded.DimensionSides.Count);

            // Accepting saves the edited sides: Back is gone and Front keeps CreateDimensions;
            // Close was raised with false and then true.
            vm.AcceptCommand.Execute(null);
            reloaded.Load();
            Assert.Equal(new[] { DimensionElementsInViewPosition.Front, DimensionElementsInViewPosition.Side }, reloaded.DimensionSides.Select(s => s.Position).ToArray());
            Assert.True(reloaded.DimensionSides[0].CreateDimensions);
            Assert.Equal(new[] { false, true }, results);
        }
    }
}
