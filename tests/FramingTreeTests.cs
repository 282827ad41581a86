/*
 * Tests the framing configuration view models: the tree nodes built for each host type, material
 * and configuration type, the names given to rule tabs, the configuration tabs' tags, captions,
 * images and commands, and several configuration data classes. Every test class derives from
 * FramingStateTest, whose constructor resets the static language, host, material and open-all-tree
 * state before each test. Tests that call Open mid-way change that static state, so each view
 * model must be built after the Open call it depends on. Because this state is static and shared,
 * the tests rely on the assembly-wide attribute in the utilities tests that turns off parallel
 * execution.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Ac.Revit.Framing4D.UI.ViewModels;
using Autodesk.Revit.DB.Structure;
using BelneRio.CommonControls.UI.TreeConfiguration.Classes;
using BelneRio.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using BelneRio.Revit.FramingExtensions4D;
using BelneRio.Revit.FramingExtensions4D.Classes;
using BelneRio.Revit.FramingExtensions4D.Classes.DataClasses;
using BelneRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using BelneRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using BelneRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using BelneRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using BelneRio.Revit.FramingExtensions4D.Classes.Framing.Update;
using BelneRio.Revit.FramingExtensions4D.Forms;
using BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;
using BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;
using BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;
using BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V;
using BelneRio.Revit.FramingExtensions4D.Forms.RP;
using BelneRio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using BelneRio.Utilities.AppDomainUtils;
using BelneRio.Wpf.Extensions.EventsHandlers.WeakAction;
using BelneRio.Wpf.Extensions.ObservableCollections;
using Xunit;
using FrameHost = BelneRio.Revit.FramingExtensions4D.HostObjAttributes.FRAME_HOST_TYPES;

namespace BelneRio.Tests
{
    /// <summary>
    /// Sets the host and tool the way the command that opens a configuration does.
    /// </summary>
    public abstract class FramingStateTest
    {
        /// <summary>
        /// Prefix shared by every expected tree icon; assertions append a host folder and file name
        /// to it, such as "FloorFrame\\Noging.png".
        /// </summary>
        protected const string Tree = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\";

        /// <summary>
        /// xUnit creates a new instance for each test method, so this runs before every test and
        /// undoes any host, material, language or OPEN_ALL_TREE value an earlier test left behind.
        /// </summary>
        protected FramingStateTest()
        {
            // Captions are compared against English text such as "Wall Framing", and one test
            // switches to "de", so the language has to be set back here.
            ConfigAppDomain.SetDesiredLanguage("en");
            // Wall and wood is the baseline every test starts from unless it calls Open itself.
            Open(FrameHost.WALL, StructuralMaterialType.Wood);
            // With the flag off, the visibility rules are allowed to hide nodes; the concrete test
            // turns it on and relies on this line to turn it off again for the next test.
            GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
        }

        /// <summary>
        /// Writes the two global fields that the view models read, so it has to be called before
        /// building the object under test; a tree or tab built earlier keeps the host and material
        /// that were current when it was built.
        /// </summary>
        protected static void Open(FrameHost host, StructuralMaterialType material)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = host;
            GLOBAL_STATE.STRUCTURAL_MATERIAL_TYPE = material;
        }
    }

    /// <summary>
    /// Checks the captions, icons, preview names and visibility that TreeNodesInfoVM gives its
    /// nodes for each host and for the log, nailer, siding, vertical siding and batten variants.
    /// </summary>
    public class TreeNodesInfoTests : FramingStateTest
    {
        [Fact]
        public void WallFloorAndRoofTreesTakeTheirCaptionsIconsAndPreviews()
        {
            // Default wall and wood tree: the door node is visible here but is expected to be
            // hidden on the floor tree below.
            var wall = new TreeNodesInfoVM(FrameHostType.WallFrame);
            Assert.Equal("Wall Framing", wall.WallFraming.DisplayName);
            Assert.Equal("Common Settings", wall.CommonSettings.DisplayName);
            Assert.Equal("OpeningFrame", wall.OpeningFraming.PreviewResourceImage);
            Assert.True(wall.DoorFraming.IsVisible);

            // The state is switched to floor and steel before the floor tree is built, and the
            // material is also passed to the constructor.
            Open(FrameHost.FLOOR, StructuralMaterialType.Steel);
            var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame, StructuralMaterialType.Steel);
            // The node named WallFraming holds the top-level caption for each host, so on a floor
            // it reads "Floor Framing" and on a roof "Rafters and Plates".
            Assert.Equal("Floor Framing", floor.WallFraming.DisplayName);
            Assert.Equal("FloorOpeningFrame", floor.OpeningFraming.PreviewResourceImage);
            Assert.Equal("FloorWallFrame", floor.CommonSettings.PreviewResourceImage);
            Assert.Equal("FloorWindowFraming", floor.WindowFraming.PreviewResourceImage);
            Assert.Equal("Bridging", floor.Nogging.PreviewResourceImage);
            // Nogging and Nogging2 take different icons from the FloorFrame folder, with the
            // second being the continuous variant.
            Assert.Equal(Tree + "FloorFrame\\Noging.png", floor.Nogging.ResourceImage);
            Assert.Equal(Tree + "FloorFrame\\ContinuousNoging.png", floor.Nogging2.ResourceImage);
            Assert.False(floor.DoorFraming.IsVisible);
            Assert.Equal("Ridge Joist", floor.Ridge.DisplayName);

            Open(FrameHost.ROOF, StructuralMaterialType.Wood);
            var roof = new TreeNodesInfoVM(FrameHostType.RoofFrame);
            Assert.Equal("Rafters and Plates", roof.WallFraming.DisplayName);
            Assert.Equal("RoofOpeningFrame", roof.OpeningFraming.PreviewResourceImage);
            Assert.Equal("Bridging", roof.Nogging2.PreviewResourceImage);
            // Ft keeps the host type given to the constructor.
            Assert.Equal(FrameHostType.RoofFrame, roof.Ft);
        }

        [Fact]
        public void LogSidingNailerAndBattenTreesOverrideTheWallTree()
        {
            // The static factories start from the wall tree and override parts of it; the log
            // variant sets Ct to WoodLog, renames Nogging and hides Brace.
            var log = TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame);
            Assert.Equal(ConfigurationType.WoodLog, log.Ct);
            Assert.Equal("Wood Log", log.Nogging.DisplayName);
            Assert.False(log.Brace.IsVisible);

            // The nailer tree takes its configuration type as an argument, here Siding, and keeps
            // the T connection visible.
            var nailer = TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, ConfigurationType.Siding);
            Assert.Equal("NailerWallFrame", nailer.CommonSettings.PreviewResourceImage);
            Assert.True(nailer.TConnection.IsVisible);

            // On a floor the siding tree renames Nogging to "Transverse Flooring", takes its icons
            // from the Floor_Flooring folder and hides the L connection.
            var floorSiding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.FloorFrame);
            Assert.Equal("Transverse Flooring", floorSiding.Nogging.DisplayName);
            Assert.Equal(Tree + "Floor_Flooring\\Common_Settings.png", floorSiding.CommonSettings.ResourceImage);
            Assert.False(floorSiding.LConnection.IsVisible);

            var vertical = TreeNodesInfoVM.GetVerticalSidingInfo(FrameHostType.WallFrame);
            Assert.Equal("VerticalSidingOpeningFrame", vertical.OpeningFraming.PreviewResourceImage);
            Assert.Equal("Vertical Siding", vertical.VerticalNogging.DisplayName);

            // The batten tree depends on the host: on a floor Nogging2 is hidden and Nogging reads
            // "Batten", while on a wall Nogging2 stays visible and Nogging reads "Horizontal
            // Nailer".
            var floorBatten = TreeNodesInfoVM.GetBattenInfo(FrameHostType.FloorFrame);
            Assert.False(floorBatten.Nogging2.IsVisible);
            Assert.Equal("Batten", floorBatten.Nogging.DisplayName);
            Assert.Equal("BattenFreeEnd", floorBatten.FConnection.PreviewResourceImage);
            var wallBatten = TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame);
            Assert.Equal("Horizontal Nailer", wallBatten.Nogging.DisplayName);
            Assert.True(wallBatten.Nogging2.IsVisible);
        }

        [Fact]
        public void ConcreteToolHidesRidgeBraceAndNoggingUnlessTheWholeTreeIsOpen()
        {
            // With concrete as the material, the siding tree on a wall is expected to hide the
            // ridge and brace nodes.
            Open(FrameHost.WALL, StructuralMaterialType.Concrete);
            var concrete = TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame);
            Assert.False(concrete.Ridge.IsVisible);
            Assert.False(concrete.Brace.IsVisible);

            // With OPEN_ALL_TREE set, a newly built tree shows the brace again; the base
            // constructor turns the flag back off for the next test.
            GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
            Assert.True(TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame).Brace.IsVisible);
        }

        [Fact]
        public void PreviewImageFollowsTagStudTypeAndConfiguration()
        {
            // GetPreviewImage combines the tag with the stud type: a header on WindowFraming gives
            // "WindowFraming_Header", a sill on DoorFraming borrows "WindowFraming_Sill", and a
            // bottom cripple stud on DoorFraming falls back to the bare tag. A bottom stud uses
            // "WallFraming_Bottom_Plate_Cut" only for the tag "Bottom_Plate_Cut" and
            // "WallFraming_Bottom_Plate" for any other tag, and INVALID with an unknown tag gives
            // "OpeningFrame".
            var wall = new TreeNodesInfoVM(FrameHostType.WallFrame) { Ct = ConfigurationType.Wood };
            Assert.Equal("WindowFraming_Header", wall.GetPreviewImage("WindowFraming", StudType.HeaderStud));
            Assert.Equal("WindowFraming", wall.GetPreviewImage("OpeningFraming", StudType.TopStud));
            Assert.Equal("DoorFraming_King_Studs", wall.GetPreviewImage("DoorFraming", StudType.KingStud));
            Assert.Equal("WindowFraming_Sill", wall.GetPreviewImage("DoorFraming", StudType.SillStud));
            Assert.Equal("DoorFraming", wall.GetPreviewImage("DoorFraming", StudType.BottomCripleStud));
            Assert.Equal("WallFraming_Bottom_Plate_Cut", wall.GetPreviewImage("Bottom_Plate_Cut", StudType.BottomStud));
            Assert.Equal("WallFraming_Bottom_Plate", wall.GetPreviewImage("Other", StudType.BottomStud));
            Assert.Equal("Nogging", wall.GetPreviewImage("Nogging", StudType.NoggingStud));
            Assert.Equal("OpeningFrame", wall.GetPreviewImage("Other", StudType.INVALID));

            // A floor tree prefixes "Floor": a top stud on WallFraming gives
            // "FloorWallFraming_Top_Plate", but on WindowFraming it gives only
            // "FloorWindowFraming".
            var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame);
            Assert.Equal("FloorWallFraming_Top_Plate", floor.GetPreviewImage("WallFraming", StudType.TopStud));
            Assert.Equal("FloorWindowFraming", floor.GetPreviewImage("WindowFraming", StudType.TopStud));
            // The log, batten and vertical siding trees put their own prefix in front of the name;
            // the vertical siding case passes the tag "x", so the top stud type alone chooses the
            // top plate image.
            Assert.Equal("LogWallFraming_Vertical_Stud", TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame).GetPreviewImage("WallFraming", StudType.VerticalStud));
            Assert.Equal("BattenDoorFraming_Header", TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame).GetPreviewImage("DoorFraming", StudType.HeaderStud));
            Assert.Equal("VerticalSidingWallFraming_Top_Plate", TreeNodesInfoVM.GetVerticalSidingInfo(FrameHostType.WallFrame).GetPreviewImage("x", StudType.TopStud));
        }

        [Fact]
        public void TabNamesComeFromTheStudTypeWithTheNoggingIndex()
        {
            // With steel, a nogging stud is named "Bridging" followed by the Roman numeral of its
            // index, skipping the first: index 1 gives "Bridging II" and index 2 gives "Bridging
            // III", for a block as well as a plain nogging.
            var nogging2 = new NoggingInfoVM { TAG = "Nogging", GroupName = "Group", StudsType = StudType.NoggingStud, Index = 1 };
            var block = new NoggingBlockVm { TAG = "Block", GroupName = "Group", StudsType = StudType.NoggingStud, Index = 2 };
            // INVALID has no name of its own, so the provider takes its group name "Kept".
            var unnamed = new NoggingInfoVM { TAG = "Nogging", GroupName = "Kept", StudsType = StudType.INVALID };
            // The tag "CustomHeaderSill" is expected to keep the display name already set ("Own")
            // rather than be renamed "Header".
            var custom = new NoggingInfoVM { TAG = "CustomHeaderSill", GroupName = "Group", StudsType = StudType.HeaderStud, DisplayName = "Own" };
            var inner = new NoggingInfoVM { TAG = "Inner", StudsType = StudType.KingStud };
            var opening = new DoubleTabOpeningRuleParameterProviderBase { TAG = "Opening", StudsType = StudType.HeaderStud };
            // The inner provider sits inside a rule parameter's ValueObject collection, so
            // SetTabNames has to go down into nested providers to rename it "King Studs".
            opening.RuleParameters.Add(new RuleParameterExtended { ValueObject = new ObservableCollectionEx<IRuleParameterExtendedProvider> { inner } });
            var node = new NameIRuleParameterProviderExtended { TAG = "WallFraming" };
            foreach (var provider in new IRuleParameterExtendedProvider[] { nogging2, block, unnamed, custom, opening })
                node.RuleParamProvider.Add(provider);
            // A node tagged "DetailsOnStud" is expected to be left alone: its top stud provider
            // keeps "Own".
            var skipped = new NameIRuleParameterProviderExtended { TAG = "DetailsOnStud" };
            var skippedParam = new NoggingInfoVM { StudsType = StudType.TopStud, DisplayName = "Own" };
            skipped.RuleParamProvider.Add(skippedParam);

            // The tree was built with the default wood state, but the material passed here decides
            // the names, which is why noggings read "Bridging".
            new TreeNodesInfoVM(FrameHostType.WallFrame).SetTabNames(new ObservableCollectionEx<NameIRuleParameterProviderExtended> { node, skipped }, StructuralMaterialType.Steel);

            Assert.Equal("Bridging II", nogging2.DisplayName);
            Assert.Equal("Bridging III", block.DisplayName);
            Assert.Equal("Kept", unnamed.DisplayName);
            Assert.Equal("Own", custom.DisplayName);
            Assert.Equal("Header", opening.DisplayName);
            Assert.Equal("King Studs", inner.DisplayName);
            Assert.Equal("Own", skippedParam.DisplayName);
            // The numeral has a leading space so it can be appended to a caption. Index 0 gives an
            // empty string, and index 13 counts as the fourteenth item, so it gives " XIV".
            Assert.Equal("", NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(0));
            Assert.Equal(" XIV", NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(13));
        }
    }

    /// <summary>
    /// Checks the tags, captions, image paths and mouse hover commands of the part configuration
    /// tabs, and the add/remove tabs.
    /// </summary>
    public class ConfigurationTabTests : FramingStateTest
    {
        /// <summary>
        /// Root of the part configuration images; the host and material choose the folder under it,
        /// and "Images" is the wall and wood folder.
        /// </summary>
        private const string PartImages = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\";

        /// <summary>
        /// Each row holds a factory for the tab, its expected TAG, its caption and the tail of its
        /// image path. The tab is built inside the test through a factory because member data is
        /// enumerated before the test class constructor sets the host and material. Several tab
        /// classes share a TAG, such as both element naming tabs.
        /// </summary>
        public static IEnumerable<object[]> Tabs() => new List<object[]>
        {
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new CncNailingTab()), "CncNailingTab", "Sheathing CNC Nailing", "CNC\\CNC_Nailing_Tab1" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new ElementIdNameConfigTab()), "ElementIdNameConfigTab", "Element Identification", "CNC\\CNC_Mark_Tab" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new ElementNamingConfigTab()), "ElementIdNameConfigTab", "Element Identification", "CNC\\CNC_Mark_Tab" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new ExteriorSheatingNailingTab("globalCaptionOuterSheating", "x", "none", "Group")), "ExteriorSheatingNailingTab", "Outer Sheathing", "CNC\\CNC_Nailing_Tab1" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new InteriorSheatingNailingTab("globalCaptionInnerSheating", "x", "none", "Group")), "InteriorSheatingNailingTab", "Inner Sheathing", "CNC\\CNC_Nailing_Tab1" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new MembraneNailingConfigTab()), "MembraneNailingConfigTab", "Membrane Nailing", "CNC\\MembraneNailing_Tab" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new NailersMarkingConfigTabProvider()), "NailersMarkingConfigTab", "Nailers Marking", "CNC\\NailersMarking_Tab" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new ConnectionTabProvider()), "PartConnectionSettingsWithSecondaryTab", "T Connection Inner Sheathing", "T\\TConnectionTree_Tab1" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new FreeEndEndTabProvider()), "PartEndConnectionSettingsTab", "Free End Connection Sheathing", "Free-End-Outer\\EndConnectionTree_Tab4" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new FreeStartEndInner()), "PartEndConnectionSettingsTab", "Start/End Connection Inner Sheathing", "EndConnectionTree_Tab1" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new FreeStartEndOuter()), "PartEndConnectionSettingsTab", "Start/End Connection Outer Sheathing", "EndConnectionTree_Tab2" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new LInnerCornerInnerTabProvider()), "PartConnectionSettingsWithSecondaryTab", "Inner Corner - Inner Sheathing", "L\\Inner-Corner-Inner-Sheating\\LConnectionTree_Tab2" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new LInnerCornerOuterTabProvider()), "PartConnectionSettingsWithSecondaryTab", "Inner Corner - Outer Sheathing", "LConnectionTree_Tab4" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new LOuterCornerOuterTabProvider()), "PartConnectionSettingsWithSecondaryTab", "Outer Corner - Outer Sheathing", "LConnectionTree_Tab3" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new LOutterCornerInnerTabProvider()), "PartConnectionSettingsWithSecondaryTab", "Outer Corner - Inner Sheathing", "LConnectionTree_Tab1" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new VInnerCornerInnerTab()), "PartConnectionSettingsWithSecondaryTab", "Inner Corner - Inner Sheathing", "V\\Inner-Corner-Inner-Sheating\\LConnectionTree_Tab2" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new VInnerCornerOuterTab()), "PartConnectionSettingsWithSecondaryTab", "Inner Corner - Outer Sheathing", "LConnectionTree_Tab4" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new VOuterCornerInnerTab()), "PartConnectionSettingsWithSecondaryTab", "Outer Corner - Inner Sheathing", "LConnectionTree_Tab1" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new VOuterCornerOuterTab()), "PartConnectionSettingsWithSecondaryTab", "Outer Corner - Outer Sheathing", "LConnectionTree_Tab3" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new AdditionalOpeningOffsetInnerTabProvider()), "AdditionalOpeningOffsetTab", "Inner Sheathing", "Sheathing_LayoutTree_Tab1" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new AdditionalOpeningOffsetOutterTabProvider()), "AdditionalOpeningOffsetTab", "Outer Sheathing", "Sheathing_LayoutTree_Tab2" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new DivisionProfileInnerTabProvider()), "DivisionProfileTab", "Inner Sheathing", "Sheathing_LayoutTree_Tab1" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new DivisionProfileOuterTabProvider()), "DivisionProfileTab", "Outer Sheathing", "Sheathing_LayoutTree_Tab2" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new SheatingLayoutInnerTabProvider()), "SheathingLayoutTab", "Inner Sheathing", "Sheathing_LayoutTree_Tab1" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new SheatingLayoutOuterTabProvider()), "SheathingLayoutTab", "Outer Sheathing", "Sheathing_LayoutTree_Tab2" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new SheatingMarkInnerTabProvider()), "SheatingMarkTab", "Inner Sheathing", "SheathingLayout\\Sheathing_LayoutTree_Tab1" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new SheatingMarkOuterTabProvider()), "SheatingMarkTab", "Outer Sheathing", "Sheathing_LayoutTree_Tab2" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new SplitSettingsTabProvider()), "SplitSettingsTab", "Special Layout", "Sheathing_LayoutTree_Tab2" },
            new object[] { (Func<MouseMoveChangeImageTabBase>)(() => new SheatingDimensionsTabProvider()), "SheathingDimensionsTree_Tab1", "Sheathing Dimensions", "SheatingDimensions\\SheathingDimensionsTree_Tab1" },
        };

        [Theory]
        [MemberData(nameof(Tabs))]
        public void EveryTabSetsItsTagCaptionAndDefaultImages(Func<MouseMoveChangeImageTabBase> create, string tag, string caption, string image)
        {
            // TabInnerImage is the 2D image and TabOutterImage the 3D one; with the default wall
            // and wood state, the CNC nailing tab's inner image ends in
            // "\\CNC\\CNC_Nailing_Tab1_2D.png" under "Images\\Tabs\\".
            var tab = create();
            Assert.Equal(tag, tab.TAG);
            Assert.Equal(caption, tab.DisplayName);
            Assert.StartsWith(PartImages + "Images\\Tabs\\", tab.TabInnerImage);
            Assert.EndsWith("\\" + image + "_2D.png", tab.TabInnerImage);
            Assert.EndsWith("\\" + image + "_3D.png", tab.TabOutterImage);
        }

        [Fact]
        public void HoverSwitchesToTheCaptionImagesAndLeavingRestoresThem()
        {
            // The defaults are kept so they can be compared with what the hover and leave commands
            // restore.
            var tab = new CncNailingTab();
            var inner = tab.TabInnerImage;
            var outer = tab.TabOutterImage;

            // Hovering a caption appends DisplayImage to the 2D name and DisplayImageSecondary to
            // the 3D name, giving "..._2D_A.png" and "..._3D_B.png".
            tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "A", DisplayImageSecondary = "B" });
            Assert.EndsWith("CNC_Nailing_Tab1_2D_A.png", tab.TabInnerImage);
            Assert.EndsWith("CNC_Nailing_Tab1_3D_B.png", tab.TabOutterImage);

            // A parameter that is not a UiGroupCaption leaves the images as they are.
            tab.MouseEnterCommand.Execute("not a caption");
            Assert.EndsWith("CNC_Nailing_Tab1_2D_A.png", tab.TabInnerImage);
            // A whitespace DisplayImage brings the 2D image back to its default instead of
            // building a name ending in a space.
            tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = " " });
            Assert.Equal(inner, tab.TabInnerImage);

            tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "A", DisplayImageSecondary = "B" });
            // Leaving restores both default images whatever the previous hover set.
            tab.MouseLeaveCommand.Execute(null);
            Assert.Equal(inner, tab.TabInnerImage);
            Assert.Equal(outer, tab.TabOutterImage);
        }

        [Fact]
        public void ImageFolderFollowsTheHostAndTheTool()
        {
            // Wall and steel use "ImagesM", floor and wood use "ImagesFloorWood", and roof and
            // steel use "ImagesFloorMetal". Each tab reads the state when it is built, which is
            // why a new tab is created after every Open.
            Open(FrameHost.WALL, StructuralMaterialType.Steel);
            Assert.StartsWith(PartImages + "ImagesM\\Tabs\\", new CncNailingTab().TabInnerImage);
            Open(FrameHost.FLOOR, StructuralMaterialType.Wood);
            Assert.StartsWith(PartImages + "ImagesFloorWood\\Tabs\\", new CncNailingTab().TabInnerImage);
            Open(FrameHost.ROOF, StructuralMaterialType.Steel);
            Assert.StartsWith(PartImages + "ImagesFloorMetal\\Tabs\\", new CncNailingTab().TabOutterImage);

            // With its own base path and name, a tab still has its "Images" folder replaced for
            // the current host and material, but only when SetDefaultImages is called again. The
            // state is roof and steel at this point, hence "ImagesFloorMetal"; then wall and steel
            // gives "ImagesM", and wall and wood keeps "Images".
            var nonSheathing = new CncNailingTab { BaseImagePath = PartImages + "NonSheathingParts\\Images\\Tabs\\", BaseImageName = "Part" };
            nonSheathing.SetDefaultImages();
            Assert.Equal(PartImages + "NonSheathingParts\\ImagesFloorMetal\\Tabs\\Part_2D.png", nonSheathing.TabInnerImage);
            Open(FrameHost.WALL, StructuralMaterialType.Steel);
            nonSheathing.SetDefaultImages();
            Assert.Equal(PartImages + "NonSheathingParts\\ImagesM\\Tabs\\Part_3D.png", nonSheathing.TabOutterImage);
            Open(FrameHost.WALL, StructuralMaterialType.Wood);
            nonSheathing.SetDefaultImages();
            Assert.Equal(PartImages + "NonSheathingParts\\Images\\Tabs\\Part_2D.png", nonSheathing.TabInnerImage);
        }

        [Fact]
        public void SmartDetailsTabsTakeTheirLocalizedImageAndRunTheirActions()
        {
            var added = new List<TreeViewTabProviderWithAddRemove>();
            var canRemove = false;
            // The arguments are the add action, a remove action left null, and the functions that
            // gate the add and remove commands. With canRemove false, the remove command cannot
            // run, while add runs and passes the tab itself to the action.
            var tab = new PointEndFacesTab(new WeakAction<TreeViewTabProviderWithAddRemove>(added.Add), null,
                new WeakFunc<bool>(() => true), new WeakFunc<bool>(() => canRemove));
            Assert.Equal("PointEndFacesTab", tab.TAG);
            // Under English the expected image name ends in "_X"; after the language switches to
            // "de", a newly built tab's name ends in "_de".
            Assert.EndsWith("SmartDetails\\Resources\\Images\\Tabs\\PointEndFacesTree_Tab1_2D_X.png", tab.TabInnerImage);
            Assert.True(tab.AddTabCommand.CanExecute(null));
            Assert.False(tab.RemoveTabCommand.CanExecute(null));
            tab.AddTabCommand.Execute(null);
            Assert.Same(tab, Assert.Single(added));

            ConfigAppDomain.SetDesiredLanguage("de");
            // When every argument is null, the add command is expected to report that it cannot
            // run.
            var side = new PointSideFacesTab(null, null, null, null);
            Assert.Equal("PointSideFacesTab", side.TAG);
            Assert.EndsWith("_de.png", side.TabInnerImage);
            Assert.False(side.AddTabCommand.CanExecute(null));
        }

        [Fact]
        public void BuiltTabRunsTheGivenActionsWithItself()
        {
            var added = new List<TreeViewTabProviderWithAddRemove>();
            var removed = new List<TreeViewTabProviderWithAddRemove>();
            var data = new object();
            // The builder chain sets the tag, caption, both actions and a data context before
            // Build. Each command passes the built tab itself to its action, so each list receives
            // exactly that tab.
            var tab = AddRemoveConfigurationTabBuilder.InitNew().SetTagName("Nailing").SetDisplayName("Nailing 2")
                .SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(added.Add))
                .SetRemoveTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(removed.Add))
                .SetDataContext(data).Build();

            Assert.Equal("Nailing", tab.TAG);
            Assert.Same(data, tab.Data);
            Assert.EndsWith("SidingNailing_Tab_2D.png", tab.TabInnerImage);
            // Built tabs show only the 2D image named "SidingNailing_Tab".
            Assert.False(tab.TabOutterImageVisible);
            tab.AddTabCommand.Execute(null);
            tab.RemoveTabCommand.Execute(null);
            Assert.Same(tab, Assert.Single(added));
            Assert.Same(tab, Assert.Single(removed));

            // TreeWindowTab takes the caption first and the tag second.
            var plain = new TreeWindowTab("Caption", "Tag");
            Assert.Equal(("Caption", "Tag"), (plain.DisplayName, plain.TAG));
        }
    }

    /// <summary>
    /// Checks the configuration entries, the dimension and visibility settings, type matching and
    /// segment counting.
    /// </summary>
    public class FramingConfigurationTests : FramingStateTest
    {
        [Fact]
        public void NoneEntryDisplayNameFallbackAndXmlRoundTrip()
        {
            // GetNone returns the placeholder entry that uses "-1" as its Guid, NONE as its type
            // and Undefined as its material.
            var none = FrameConfigurationBase.GetNone();
            Assert.Equal(("None", "-1", ConfigurationType.NONE), (none.Name, none.Guid, none.Ct));
            Assert.Equal(StructuralMaterialType.Undefined, none.StrMaterialType);

            // The material is passed as an int and read back as the enum. A whitespace DisplayName
            // falls back to Name, and a real value replaces it.
            var config = new FrameConfigurationBaseSmartWalls("Wall 1", "g1", ConfigurationType.Siding, (int)StructuralMaterialType.Steel, 0.5) { DisplayName = " " };
            Assert.Equal("Wall 1", config.DisplayName);
            config.DisplayName = "Shown";
            Assert.Equal("Shown", config.DisplayName);

            // After an XmlSerializer round trip the name, guid, type and material survive,
            // DisplayName again falls back to Name, and ThicknessApi is expected to read -1.
            var serializer = new XmlSerializer(typeof(FrameConfigurationBaseSmartWalls));
            var writer = new StringWriter();
            serializer.Serialize(writer, config);
            var read = (FrameConfigurationBaseSmartWalls)serializer.Deserialize(new StringReader(writer.ToString()));
            Assert.Equal(("Wall 1", "g1", ConfigurationType.Siding, StructuralMaterialType.Steel), (read.Name, read.Guid, read.Ct, read.StrMaterialType));
            Assert.Equal("Wall 1", read.DisplayName);
            Assert.Equal(-1, read.ThicknessApi);
        }

        [Fact]
        public void DimensionSideNamesAndNotifications()
        {
            // Name is derived from Position: Back reads "Elements behind" and Side reads "Elements
            // at the side", while a value with no entry, such as 7, is shown as its number.
            var item = new DimensionSideAndJoinBetweenItem { Position = DimensionElementsInViewPosition.Back };
            Assert.Equal("Elements behind", item.Name);
            item.Position = DimensionElementsInViewPosition.Side;
            Assert.Equal("Elements at the side", item.Name);
            item.Position = (DimensionElementsInViewPosition)7;
            Assert.Equal("7", item.Name);

            // Only CreateDimensions raises PropertyChanged; setting JoinDimensionsBetweenPositions
            // is expected to raise nothing.
            var raised = new List<string>();
            item.PropertyChanged += (_, e) => raised.Add(e.PropertyName);
            item.CreateDimensions = true;
            item.JoinDimensionsBetweenPositions = true;
            Assert.Equal(new[] { "CreateDimensions" }, raised);
        }

        [Fact]
        public void FrontIsForcedAndLockedWhileSideOrBackIsOn()
        {
            var visibility = new VisibilityVM { Front = false, Side = false };
            // SettingsChangeed reacts to the model's own PropertyChanged, so it has to be
            // subscribed before the rule below takes effect.
            visibility.PropertyChanged += visibility.SettingsChangeed;

            // Turning Back on forces Front on and makes it read-only; turning Back off again
            // unlocks Front, which can then be cleared.
            visibility.Back = true;
            Assert.True(visibility.Front);
            Assert.True(visibility.IsMainGeomentryFrontReadOnly);

            visibility.Back = false;
            Assert.False(visibility.IsMainGeomentryFrontReadOnly);
            visibility.Front = false;
            Assert.False(visibility.Front);
        }

        [Fact]
        public void TypeInfoMatchesOnNamesAndIdentifierOnly()
        {
            // IsEqaulTo compares only the family name, type name and UID, so a different Width
            // still matches, a different UID does not, and null gives false for both overloads.
            var original = new OriginalTypeInfoNotFoundInCurrentProject("Family", "Type", "uid", 1, 2);
            Assert.True(original.IsEqaulTo(new CommonTypeInfoBase { TypeFamilyName = "Family", TypeName = "Type", TypeUID = "uid", Width = 9 }));
            Assert.False(original.IsEqaulTo(new CommonTypeInfoBase { TypeFamilyName = "Family", TypeName = "Type", TypeUID = "other" }));
            Assert.False(original.IsEqaulTo((CommonTypeInfoBase)null));
            Assert.False(original.IsEqaulTo((Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes.SerializedType)null));
        }

        [Fact]
        public void OnlyASingleSegmentOnOneSideCountsAsSingle()
        {
            // The result is true only when one count is 1 and the other is 0; both 1 or both 0
            // give false.
            Assert.True(new LeftRightManager(1, 0).IsTopOrBottomSegmentSingleOne());
            Assert.True(new LeftRightManager(0, 1).IsTopOrBottomSegmentSingleOne());
            Assert.False(new LeftRightManager(1, 1).IsTopOrBottomSegmentSingleOne());
            Assert.False(new LeftRightManager(0, 0).IsTopOrBottomSegmentSingleOne());
        }
    }
}
