/*
 * Builds the appearance of the framing settings tree and applies it to the live tabs. For each
 * tree node it holds a TreeNodeInfoVM with a caption, a tree icon pack URI, a tag and a preview
 * image name. Static factories return variants for floor, roof, log, nailer, siding, vertical
 * siding and batten configurations. The factories build on one another: vertical siding and batten
 * start from siding, which starts from log, so later assignments replace earlier ones. SetTo
 * pushes captions, icons and visibility onto the live tab collection by matching fixed TAG
 * strings, SetTabNames renames each tab's rule parameters, and GetPreviewImage maps a tab tag and
 * stud type to a preview image name.
 */
using BelneRio.Revit.FramingExtensions4D.Classes.DataClasses;
using BelneRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using BelneRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using BelneRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using BelneRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using BelneRio.Revit.FramingExtensions4D.Classes.Mark;
using BelneRio.Revit.FramingExtensions4D.Classes.Utils;
using BelneRio.Revit.FramingExtensions4D.Forms.RP;
using BelneRio.Wpf.Extensions.ObservableCollections;
using Autodesk.Revit.DB.Structure;
using System.Linq;
using BelneRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;

namespace BelneRio.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Holds one TreeNodeInfoVM per tree node, each behind a settable property so SetTo can move a
    /// whole node set from a template instance into another instance. Ft and Ct record the host and
    /// configuration the node set was built for, and GetPreviewImage reads both to choose its
    /// prefix.
    /// </summary>
    public class TreeNodesInfoVM
    {
        /// <summary>
        /// Host type starts as FloorFrame, and the parameterless constructor never changes it. An
        /// instance made only with that constructor therefore reports FloorFrame until Ft is
        /// assigned, as the factories and the second constructor do.
        /// </summary>
        FrameHostType _ft = FrameHostType.FloorFrame;
        /// <summary>
        /// Configuration type. The wall-frame path of the second constructor leaves it at the
        /// enum's default value, while every static factory below assigns it explicitly.
        /// </summary>
        ConfigurationType ct;
        public FrameHostType Ft { get => _ft; set => _ft = value; }
        public ConfigurationType Ct { get => ct; set => ct = value; }

        /// <summary>
        /// Each node is built from a localized caption, a pack URI to its tree icon inside this
        /// assembly, a tag and a preview image name. The factories overwrite icons and previews per
        /// configuration, so the values here act as the wall-frame defaults.
        /// </summary>
        TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionCommonSettings")
            , "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "CommonSettings", "WallFrame");
        public TreeNodeInfoVM CommonSettings { get => _commonSettings; set => _commonSettings = value; }

        /// <summary>
        /// The fixed English caption given here never survives construction: the parameterless
        /// constructor replaces it with the frame host string plus the Framing caption, or with the
        /// roof caption when GLOBAL_STATE reports a roof.
        /// </summary>
        TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM("Wall Framing"
            , "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "WallFraming", "OpeningFrame");
        public TreeNodeInfoVM WallFraming { get => _wallFraming; set => _wallFraming = value; }

        TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionWindowFraming")
            , "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png", "WindowFraming", "WindowFraming");
        public TreeNodeInfoVM WindowFraming { get => _windowFraming; set => _windowFraming = value; }

        TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionDoorFraming")
            , "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png", "DoorFraming", "DoorFraming");
        public TreeNodeInfoVM DoorFraming { get => _doorFraming; set => _doorFraming = value; }

        TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionOpeningFraming")
            , "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png", "OpeningFraming", "OpeningFrame");
        public TreeNodeInfoVM OpeningFraming { get => _openingFraming; set => _openingFraming = value; }

        /// <summary>
        /// The parameterless constructor fetches the connection captions again. For FConnection it
        /// uses a different key than the one given here.
        /// </summary>
        TreeNodeInfoVM _lConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionLConnection")
            , "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png", "LConnection", "OpeningFrame");
        public TreeNodeInfoVM LConnection { get => _lConnection; set => _lConnection = value; }

        TreeNodeInfoVM _tConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionTConnection")
            , "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png", "TConnection", "OpeningFrame");
        public TreeNodeInfoVM TConnection { get => _tConnection; set => _tConnection = value; }

        TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection")
            , "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png", "FConnection", "OpeningFrame");
        public TreeNodeInfoVM FConnection { get => _fConnection; set => _fConnection = value; }

        TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree")
            , "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png", "VConnection", "OpeningFrame");
        public TreeNodeInfoVM VConnection { get => _vConnection; set => _vConnection = value; }

        TreeNodeInfoVM _ridge = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionRidgeStud")
            , "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png", "Ridge", "OpeningFrame");
        public TreeNodeInfoVM Ridge { get => _ridge; set => _ridge = value; }

        /// <summary>
        /// Nogging and Nogging2 share the tag Nogging and differ in their preview name. The steel
        /// path of the second constructor swaps both icons to the bridging image, but a non-wall
        /// host then replaces those icons with host-folder images.
        /// </summary>
        TreeNodeInfoVM _nogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging1")
            , "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Nogging");
        public TreeNodeInfoVM Nogging { get => _nogging; set => _nogging = value; }

        TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging2")
            , "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Bridging");
        public TreeNodeInfoVM Nogging2 { get => _nogging2; set => _nogging2 = value; }

        /// <summary>
        /// From here on, every node is built with the tag Nogging and its own preview name. SetTo
        /// matches tabs by fixed strings, not by these tags, so changing a tag here does not change
        /// which tab a node updates.
        /// </summary>
        TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree")
            , "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png", "Nogging", "SecondaryNoggingNotAlternating");
        public TreeNodeInfoVM VerticalNogging { get => _verticalNogging; set => _verticalNogging = value; }

        TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles")
            , "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png", "Nogging", "HorizontalServiceHoles");
        public TreeNodeInfoVM CutOpenings { get => _cutOpenings; set => _cutOpenings = value; }

        TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements")
            , "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png", "Nogging", "AddHorElement");
        public TreeNodeInfoVM HorAdditionalElements { get => _horAdditionalElements; set => _horAdditionalElements = value; }

        TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabVerticalServiceHoles")
            , "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddVerHoles");
        public TreeNodeInfoVM VertHolesElements { get => _vertHolesElements; set => _vertHolesElements = value; }

        /// <summary>
        /// DetailsOnStud starts with the VerticalHoles icon and the same preview name as
        /// DetailsOnHorElements. Floor and roof templates later give it the DetailsOnHorizontal
        /// icon.
        /// </summary>
        TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnStud")
            , "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddDetailsonHorizontal");
        public TreeNodeInfoVM DetailsOnStud { get => _detailsOnStud; set => _detailsOnStud = value; }

        TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal")
            , "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png", "Nogging", "AddDetailsonHorizontal");
        public TreeNodeInfoVM DetailsOnHorElements { get => _detailsOnHorElements; set => _detailsOnHorElements = value; }

        TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud")
            , "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png", "Nogging", "AddVerElement");
        public TreeNodeInfoVM VerAdditionalElements { get => _verAdditionalElements; set => _verAdditionalElements = value; }

        TreeNodeInfoVM _brace = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionBracing")
            , "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png", "Brace", "Bracing");
        public TreeNodeInfoVM Brace { get => _brace; set => _brace = value; }

        /// <summary>
        /// Runs after the field initializers, so it overwrites captions they set. It does not touch
        /// icons, previews or visibility. Because it reads GLOBAL_STATE, the WallFraming caption
        /// depends on the host that is active when the instance is created, not on Ft.
        /// </summary>
        public TreeNodesInfoVM()
        {
            _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + FramingLocalizationUtils.GetString("globalCaptionFraming");
            // The roof check comes second, so on a roof the dedicated roof caption replaces the
            // host string plus Framing.
            if (GLOBAL_STATE.IsRoof())
            {
                _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof");
            }

            LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection");
            TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection");
            VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree");
            // This key differs from the field initializer's globalCaptionFreeEndConnection, so
            // after construction the free-end node carries the caption from
            // globalCaptionFConnection.
            FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection");
        }
        /// <summary>
        /// Starts from the parameterless constructor's defaults. For non-wall hosts it then
        /// replaces the whole node set with the floor or roof template, and finally it applies the
        /// icons for the chosen material. A wall host with wood keeps the default nodes; only
        /// Nogging2's preview is set.
        /// </summary>
        public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood) : this()
        {
            // Assigned before the switch, but for non-wall hosts SetTo copies the template's Ft
            // over it. A roof ends as RoofFrame, and every other non-wall value ends as
            // FloorFrame, even one that is neither floor nor roof.
            Ft = ft;
            switch (ft)
            {
                case FrameHostType.WallFrame:
                    break;
                case FrameHostType.RoofFrame:
                    // GetRoofInfo builds a separate instance through the parameterless
                    // constructor, so this call does not recurse. SetTo then makes this instance
                    // share that template's node objects and sets Ct to Wood.
                    GetRoofInfo().SetTo(this);
                    break;
                default:
                    // The default arm covers FloorFrame and any other host value besides wall and
                    // roof. All of them receive the floor template and end with Ct set to Wood.
                    GetFloorInfo().SetTo(this);
                    break;
            }
            // Steel swaps both nogging icons to the bridging image and sets their tags. For a
            // non-wall host the icons are replaced again below, so there only the tag and preview
            // changes survive.
            if (mt == StructuralMaterialType.Steel)
            {
                _nogging.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging.TAG = "Nogging";
                // This replaces whatever preview the floor or roof template prefixed onto Nogging,
                // such as a Floor-prefixed name, with the plain Bridging name.
                _nogging.PreviewResourceImage = "Bridging";

                _nogging2.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging2.TAG = "Nogging";
            }
            // Runs for every material and host, so Nogging2's preview is always Bridging after
            // construction. Any Floor or Roof prefix that GetFloorInfo or GetRoofInfo added to it
            // is replaced.
            _nogging2.PreviewResourceImage = "Bridging";
            // Non-wall hosts take nogging icons from a folder named after the enum value. For
            // example, RoofFrame gives Tree\RoofFrame\Noging.png and
            // Tree\RoofFrame\ContinuousNoging.png, replacing the steel bridging icons.
            if (ft != FrameHostType.WallFrame)
            {
                var hostFolder = ft.ToString();
                _nogging.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostFolder + "\\Noging.png";
                _nogging2.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostFolder + "\\ContinuousNoging.png";
            }
        }
        /// <summary>
        /// Returns a fresh wood floor template. Every node's icon points at the FloorFrame image
        /// folder, several captions use floor-specific keys, door and three connection nodes are
        /// hidden, and twelve node previews get a Floor prefix. The second constructor uses it for
        /// any host that is not wall or roof.
        /// </summary>
        public static TreeNodesInfoVM GetFloorInfo()
        {
            // Built with the parameterless constructor, so the WallFraming caption still comes
            // from GLOBAL_STATE rather than from this floor context.
            var Info = new TreeNodesInfoVM();

            Info.Ft = FrameHostType.FloorFrame;
            Info.Ct = ConfigurationType.Wood;

            // Each of the twenty nodes gets a FloorFrame folder icon in this block, so none keeps
            // its wall-frame default.
            Info.CommonSettings.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Common_Settings.png";
            Info.WallFraming.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Wall_Framing.png";
            Info.WindowFraming.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Window_Framing.png";
            Info.DoorFraming.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Door_Framing.png";
            Info.OpeningFraming.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Opening_Framing.png";
            Info.LConnection.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\L_Connections.png";
            Info.TConnection.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\T_Connections.png";
            Info.FConnection.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Free_End_Connection.png";
            Info.VConnection.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\V_Connections.png";
            Info.Ridge.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Ridge.png";
            Info.Nogging.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";
            Info.Nogging2.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            Info.VerticalNogging.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            Info.Brace.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Bracing.png";
            Info.HorAdditionalElements.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";
            Info.VerAdditionalElements.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";
            Info.CutOpenings.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";
            Info.DetailsOnHorElements.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            Info.DetailsOnStud.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            Info.VertHolesElements.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\VerticalHoles.png";

            // Set directly rather than prefixed, because CommonSettings is left out of the prefix
            // block below.
            Info.CommonSettings.PreviewResourceImage = "FloorWallFrame";

            // These captions replace the wall-oriented ones from the field initializers;
            // VerAdditionalElements is fetched again with the same key.
            Info.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud");
            Info.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor");
            Info.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor");
            Info.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor");
            Info.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor");


            // Only these six nodes get visibility here; the other nodes keep the value they were
            // constructed with.
            Info.WindowFraming.IsVisible = true;
            Info.DoorFraming.IsVisible = false;
            Info.Ridge.IsVisible = true;
            Info.LConnection.IsVisible = false;
            Info.TConnection.IsVisible = false;
            Info.VConnection.IsVisible = false;

            Info.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor");
            // The prefix is prepended to each node's current preview, so this block must run once,
            // on a fresh instance. A node whose preview is WindowFraming becomes
            // FloorWindowFraming; a second pass would give FloorFloorWindowFraming.
            string prefix = "Floor";

            Info.WallFraming.PreviewResourceImage = prefix + Info.WallFraming.PreviewResourceImage;
            Info.WindowFraming.PreviewResourceImage = prefix + Info.WindowFraming.PreviewResourceImage;
            Info.DoorFraming.PreviewResourceImage = prefix + Info.DoorFraming.PreviewResourceImage;
            Info.OpeningFraming.PreviewResourceImage = prefix + Info.OpeningFraming.PreviewResourceImage;
            Info.LConnection.PreviewResourceImage = prefix + Info.LConnection.PreviewResourceImage;
            Info.TConnection.PreviewResourceImage = prefix + Info.TConnection.PreviewResourceImage;
            Info.FConnection.PreviewResourceImage = prefix + Info.FConnection.PreviewResourceImage;
            Info.VConnection.PreviewResourceImage = prefix + Info.VConnection.PreviewResourceImage;
            Info.Ridge.PreviewResourceImage = prefix + Info.Ridge.PreviewResourceImage;
            Info.Nogging.PreviewResourceImage = prefix + Info.Nogging.PreviewResourceImage;
            Info.Nogging2.PreviewResourceImage = prefix + Info.Nogging2.PreviewResourceImage;
            Info.VerticalNogging.PreviewResourceImage = prefix + Info.VerticalNogging.PreviewResourceImage;

            return Info;
        }

        /// <summary>
        /// Follows the same structure as GetFloorInfo, but uses the RoofFrame image folder, a
        /// RoofWallFrame common preview and a Roof prefix. Captions and visibility use the same
        /// keys and values as the floor template, including the floor-named caption keys.
        /// </summary>
        public static TreeNodesInfoVM GetRoofInfo()
        {
            var Info = new TreeNodesInfoVM();

            Info.Ft = FrameHostType.RoofFrame;
            Info.Ct = ConfigurationType.Wood;

            Info.CommonSettings.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Common_Settings.png";
            Info.WallFraming.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Wall_Framing.png";
            Info.WindowFraming.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Window_Framing.png";
            Info.DoorFraming.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Door_Framing.png";
            Info.OpeningFraming.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Opening_Framing.png";
            Info.LConnection.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\L_Connections.png";
            Info.TConnection.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\T_Connections.png";
            Info.FConnection.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Free_End_Connection.png";
            Info.VConnection.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\V_Connections.png";
            Info.Ridge.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Ridge.png";
            Info.Nogging.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Noging.png";
            Info.Nogging2.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            Info.VerticalNogging.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            Info.Brace.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Bracing.png";
            Info.HorAdditionalElements.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddHor.png";
            Info.VerAdditionalElements.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddVer.png";
            Info.CutOpenings.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\CutOpenings.png";
            Info.DetailsOnHorElements.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            Info.DetailsOnStud.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            Info.VertHolesElements.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\VerticalHoles.png";

            // CommonSettings is again set outright because the prefix block below leaves it out.
            Info.CommonSettings.PreviewResourceImage = "RoofWallFrame";

            Info.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud");
            Info.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor");
            Info.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor");
            Info.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor");
            Info.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor");

            Info.WindowFraming.IsVisible = true;
            Info.DoorFraming.IsVisible = false;
            Info.Ridge.IsVisible = true;
            Info.LConnection.IsVisible = false;
            Info.TConnection.IsVisible = false;
            Info.VConnection.IsVisible = false;

            Info.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor");
            // Prepended once to each preview below, so a node whose preview is OpeningFrame
            // becomes RoofOpeningFrame.
            string prefix = "Roof";

            Info.WallFraming.PreviewResourceImage = prefix + Info.WallFraming.PreviewResourceImage;
            Info.WindowFraming.PreviewResourceImage = prefix + Info.WindowFraming.PreviewResourceImage;
            Info.DoorFraming.PreviewResourceImage = prefix + Info.DoorFraming.PreviewResourceImage;
            Info.OpeningFraming.PreviewResourceImage = prefix + Info.OpeningFraming.PreviewResourceImage;
            Info.LConnection.PreviewResourceImage = prefix + Info.LConnection.PreviewResourceImage;
            Info.TConnection.PreviewResourceImage = prefix + Info.TConnection.PreviewResourceImage;
            Info.FConnection.PreviewResourceImage = prefix + Info.FConnection.PreviewResourceImage;
            Info.VConnection.PreviewResourceImage = prefix + Info.VConnection.PreviewResourceImage;
            Info.Ridge.PreviewResourceImage = prefix + Info.Ridge.PreviewResourceImage;
            Info.Nogging.PreviewResourceImage = prefix + Info.Nogging.PreviewResourceImage;
            Info.Nogging2.PreviewResourceImage = prefix + Info.Nogging2.PreviewResourceImage;
            Info.VerticalNogging.PreviewResourceImage = prefix + Info.VerticalNogging.PreviewResourceImage;

            return Info;
        }

        /// <summary>
        /// Builds the log configuration on a wall-frame base. Icons come from the Log folder, most
        /// previews are set to LogOpeningFrame, bracing, ridge and the hole and detail nodes are
        /// hidden, and all four connection nodes are shown. GetSidingInfo starts from this result,
        /// so changes here also reach the siding, vertical siding and batten trees.
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
        {
            // The wall-frame constructor skips the floor and roof templates and, with its default
            // Wood material, the steel branch. Before the overrides below, only the field defaults
            // and Nogging2's Bridging preview are in place.
            var Info = new TreeNodesInfoVM(FrameHostType.WallFrame);

            Info.Ct = ConfigurationType.WoodLog;

            Info.CommonSettings.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Common_Settings.png";
            Info.CommonSettings.PreviewResourceImage = "LogWallFrame";
            Info.WallFraming.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Wall_Framing.png";
            Info.WindowFraming.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Window_Framing.png";
            Info.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
            Info.DoorFraming.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Door_Framing.png";
            Info.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
            Info.OpeningFraming.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Opening_Framing.png";
            Info.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
            Info.LConnection.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\L_Connections.png";
            Info.TConnection.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\T_Connections.png";
            Info.FConnection.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Free_End_Connection.png";
            Info.VConnection.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\V_Connections.png";
            Info.Ridge.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Ridge.png";
            Info.Nogging.PreviewResourceImage = "LogOpeningFrame";
            Info.Nogging.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            Info.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            Info.Nogging2.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            Info.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            Info.VerticalNogging.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
            // Fixed English caption; GetSidingInfo replaces it with a localized one.
            Info.Nogging.DisplayName = "Wood Log";
            Info.Brace.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Bracing.png";
            // These flags are final for the log tree itself, but GetSidingInfo and GetBattenInfo
            // reset several of them on the instance they receive.
            Info.Brace.IsVisible = false;
            Info.Ridge.IsVisible = false;
            Info.LConnection.IsVisible = true;
            Info.TConnection.IsVisible = true;
            Info.VConnection.IsVisible = true;
            Info.FConnection.IsVisible = true;
            Info.CutOpenings.IsVisible = false;
            Info.HorAdditionalElements.IsVisible = true;
            Info.DetailsOnStud.IsVisible = false;
            Info.VerAdditionalElements.IsVisible = true;
            Info.VertHolesElements.IsVisible = false;
            Info.DetailsOnHorElements.IsVisible = false;

            // Set after the LogOpeningFrame value given to DoorFraming above, so the door node
            // ends with the bottom-plate-cut preview.
            Info.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
            Info.LConnection.PreviewResourceImage = "LogOpeningFrame";
            Info.TConnection.PreviewResourceImage = "LogOpeningFrame";
            Info.FConnection.PreviewResourceImage = "LogOpeningFrame";
            Info.VConnection.PreviewResourceImage = "LogOpeningFrame";

            // Replaces the Log folder icon set for Nogging2 earlier in this method, so the log
            // tree shows the generic Noging.png for that node.
            Info.Nogging2.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

            return Info;
        }

        /// <summary>
        /// Builds a nailer tree on a wall-frame base, with icons from the Nail folder and the
        /// caller's configuration type stored in Ct. Horizontal nogging visibility follows
        /// IsConcreteVisible, while Nogging2 and both additional-element nodes are always shown and
        /// bracing is hidden.
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, ConfigurationType cf)
        {
            var Info = new TreeNodesInfoVM(FrameHostType.WallFrame);

            Info.Ct = cf;

            Info.CommonSettings.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Common_Settings.png";
            Info.CommonSettings.PreviewResourceImage = "NailerWallFrame";
            Info.WallFraming.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Wall_Framing.png";
            Info.WindowFraming.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Window_Framing.png";
            Info.DoorFraming.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Door_Framing.png";
            Info.OpeningFraming.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Opening_Framing.png";
            Info.LConnection.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\L_Connections.png";
            Info.TConnection.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\T_Connections.png";
            Info.FConnection.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Free_End_Connection.png";
            Info.VConnection.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\V_Connections.png";
            Info.Ridge.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Ridge.png";
            Info.Nogging.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            Info.Nogging2.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            Info.VerticalNogging.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\SecondaryNoging.png";
            Info.Brace.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Bracing.png";
            Info.Brace.IsVisible = false;
            // Reads Info.Ct, which was just set to cf, but the visibility result depends only on
            // the global concrete check.
            Info.Nogging.IsVisible = TreeNodesInfoVM.IsHorizontalNoggingVisible(Info.Ct);
            Info.Nogging2.IsVisible = true;
            Info.TConnection.IsVisible = false;
            Info.DetailsOnStud.IsVisible = false;
            Info.CutOpenings.IsVisible = false;
            Info.HorAdditionalElements.IsVisible = true;
            Info.VerAdditionalElements.IsVisible = true;
            Info.VertHolesElements.IsVisible = false;
            Info.DetailsOnHorElements.IsVisible = false;
            // This later assignment decides the outcome, so TConnection ends visible despite the
            // false value set above.
            Info.TConnection.IsVisible = true;

            return Info;
        }

        /// <summary>
        /// Takes the full siding tree, which is itself built on the log tree, and changes Ct,
        /// several previews and the vertical and common icons. Because it runs after GetSidingInfo,
        /// its values replace the siding ones for every host, including the flooring icons of floor
        /// and roof hosts.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        {
            var Info = TreeNodesInfoVM.GetSidingInfo(ft);
            Info.Ct = ConfigurationType.VerticalSiding;
            Info.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
            Info.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
            Info.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            Info.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            Info.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            Info.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
            Info.Nogging2.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            Info.Nogging.PreviewResourceImage = "LogOpeningFrame";
            Info.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            Info.VerticalNogging.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
            // Of the two VerticalNogging icon assignments, the second remains. CommonSettings then
            // takes the same VerticalNoging.png icon.
            Info.VerticalNogging.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            Info.CommonSettings.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            return Info;
        }

        /// <summary>
        /// Starts from GetLogInfo and branches on the host. Floor and roof hosts get flooring icons
        /// from a Floor_Flooring or Roof_Flooring folder, along with flooring captions and
        /// previews. Wall hosts get vertical siding icons and log-style connection previews. A
        /// shared tail then sets the visibility flags common to both branches.
        /// </summary>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        {
            var Info = TreeNodesInfoVM.GetLogInfo(ft);

            // Set before the branches, so the visibility helpers receive Siding. Their results
            // depend only on the concrete check.
            Info.Ct = ConfigurationType.Siding;
            Info.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // The key is passed with Horizontal Siding as a second argument. The floor and roof
            // branch later replaces this caption.
            Info.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Horizontal Siding");
            Info.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding");


            // Every non-wall host lands here, and only RoofFrame selects Roof, so any other host
            // uses the Floor folders. For example, RoofFrame gives
            // Tree\Roof_Flooring\Common_Settings.png.
            if (ft != FrameHostType.WallFrame)
            {
                var typ = "Floor";
                if (ft == FrameHostType.RoofFrame)
                    typ = "Roof";
                Info.CommonSettings.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "_Flooring\\Common_Settings.png";
                Info.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                Info.WallFraming.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "_Flooring\\Wall_Framing.png";
                Info.WindowFraming.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "_Flooring\\Window_Framing.png";
                Info.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
                Info.DoorFraming.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "_Flooring\\Door_Framing.png";
                Info.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
                Info.OpeningFraming.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "_Flooring\\Opening_Framing.png";
                Info.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
                Info.LConnection.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "_Flooring\\L_Connections.png";
                Info.TConnection.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "_Flooring\\T_Connections.png";
                Info.FConnection.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "_Flooring\\Free_End_Connection.png";
                Info.VConnection.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "_Flooring\\V_Connections.png";
                Info.Ridge.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "_Flooring\\Ridge.png";
                Info.Nogging.PreviewResourceImage = "LogOpeningFrame";
                // Both nogging nodes reuse the flooring Common_Settings icon rather than a nogging
                // image.
                Info.Nogging.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "_Flooring\\Common_Settings.png";
                Info.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                Info.Nogging2.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "_Flooring\\Common_Settings.png";

                Info.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                Info.VerticalNogging.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "_Flooring\\FLFlooring.png";

                // Fixed English caption for the second nogging node in the flooring tree.
                Info.Nogging2.DisplayName = "Flooring";
                Info.Brace.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "_Flooring\\Bracing.png";

                Info.CommonSettings.PreviewResourceImage = "FlooringWallFrame";

                Info.WallFraming.IsVisible = true;
                Info.WindowFraming.IsVisible = true;
                Info.DoorFraming.IsVisible = false;
                Info.LConnection.IsVisible = false;
                Info.FConnection.IsVisible = true;
                // Computed here and again in the shared tail below with the same check, so both
                // give the same result.
                Info.Ridge.IsVisible = TreeNodesInfoVM.IsRidgeVisible(Info.Ct);
                Info.VConnection.IsVisible = false;
                Info.TConnection.IsVisible = false;
                Info.Nogging2.IsVisible = true;

                Info.Brace.IsVisible = false;
                Info.VerticalNogging.IsVisible = true;
                Info.Nogging.IsVisible = TreeNodesInfoVM.IsHorizontalNoggingVisible(Info.Ct);
                // The flooring captions replace the siding captions set before the branch.
                Info.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring");
                Info.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring");

                // These three icons come from the FloorFrame or RoofFrame folder that GetFloorInfo
                // and GetRoofInfo use, not from the flooring folder.
                Info.VerAdditionalElements.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "Frame\\AddVer.png";
                Info.HorAdditionalElements.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "Frame\\AddHor.png";
                Info.CutOpenings.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "Frame\\CutOpenings.png";
            }
            else
            {

                // Wall hosts keep the Log folder icons for most nodes and only retarget vertical
                // nogging, Nogging2, door and connection previews.
                Info.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                Info.VerticalNogging.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";

                Info.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                Info.Nogging2.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

                // Replaces the VerticalSiding Noging.png icon set above, so the vertical node ends
                // with VerticalNoging.png.
                Info.VerticalNogging.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";

                Info.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
                Info.LConnection.PreviewResourceImage = "LogOpeningFrame";
                Info.TConnection.PreviewResourceImage = "LogOpeningFrame";
                Info.FConnection.PreviewResourceImage = "LogOpeningFrame";
                Info.VConnection.PreviewResourceImage = "LogOpeningFrame";

                // These four flags repeat what GetLogInfo already set, plus the shared ridge
                // check.
                Info.LConnection.IsVisible = true;
                Info.FConnection.IsVisible = true;
                Info.Ridge.IsVisible = TreeNodesInfoVM.IsRidgeVisible(Info.Ct);
                Info.TConnection.IsVisible = true;
            }
            // This tail runs for both hosts and has the final say on these seven nodes. Ridge is
            // recomputed with the same check the branches used.
            Info.CutOpenings.IsVisible = true;
            Info.Ridge.IsVisible = TreeNodesInfoVM.IsRidgeVisible(Info.Ct);
            Info.HorAdditionalElements.IsVisible = true;
            Info.VerAdditionalElements.IsVisible = true;
            Info.Brace.IsVisible = TreeNodesInfoVM.IsBraceVisible(Info.Ct);
            Info.DetailsOnStud.IsVisible = false;
            Info.VertHolesElements.IsVisible = false;
            Info.DetailsOnHorElements.IsVisible = false;
            return Info;
        }
        /// <summary>
        /// Each of these three helpers delegates to IsConcreteVisible, so ridge, brace and
        /// horizontal nogging visibility all follow the same global switch.
        /// </summary>
        private static bool IsRidgeVisible(ConfigurationType ct)
        {
            return IsConcreteVisible();
        }
        private static bool IsBraceVisible(ConfigurationType ct)
        {
            return IsConcreteVisible();
        }
        private static bool IsHorizontalNoggingVisible(ConfigurationType ct)
        {
            return IsConcreteVisible();
        }
        /// <summary>
        /// True when the concrete tool is not active, or when OPEN_ALL_TREE forces the full tree
        /// open. It is false only when the concrete tool is active and that setting is off.
        /// </summary>
        public static bool IsConcreteVisible()
        {
            return !GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE;
        }


        /// <summary>
        /// Starts from GetSidingInfo, sets Ct to Batting and points most previews at
        /// BattenOpeningFrame. Floor and roof hosts then get icons from a Floor_Batten or
        /// Roof_Batten folder, while wall hosts get horizontal nailer captions and icons. These
        /// values replace the siding and log values beneath them.
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            var Info = TreeNodesInfoVM.GetSidingInfo(ft);

            Info.Ct = ConfigurationType.Batting;

            Info.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // Fixed English caption. Both branches below replace it: floor and roof use Batten,
            // and walls use a localized nailer caption.
            Info.Nogging.DisplayName = "Horizontal Siding";

            Info.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            Info.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            Info.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
            Info.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            Info.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            Info.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
            Info.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            Info.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            Info.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            Info.VConnection.PreviewResourceImage = "BattenOpeningFrame";


            if (ft != FrameHostType.WallFrame)
            {
                var typ = "Floor";
                if (ft == FrameHostType.RoofFrame)
                    typ = "Roof";
                Info.CommonSettings.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "_Batten\\Common_Settings.png";
                Info.WallFraming.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "_Batten\\Wall_Framing.png";
                Info.WindowFraming.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "_Batten\\Window_Framing.png";
                Info.DoorFraming.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "_Batten\\Door_Framing.png";
                Info.OpeningFraming.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "_Batten\\Opening_Framing.png";
                Info.LConnection.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "_Batten\\L_Connections.png";
                Info.TConnection.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "_Batten\\T_Connections.png";
                Info.FConnection.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "_Batten\\Free_End_Connection.png";
                Info.VConnection.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "_Batten\\V_Connections.png";
                Info.Ridge.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "_Batten\\Ridge.png";
                Info.Nogging.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "_Batten\\Noging.png";
                Info.Nogging2.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "_Batten\\Noging.png";
                // Unlike the other batten icons, vertical nogging takes its icon from the
                // FloorFrame or RoofFrame folder.
                Info.VerticalNogging.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "Frame\\ContinuousNoging.png";
                Info.Brace.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + typ + "_Batten\\Bracing.png";

                Info.CommonSettings.PreviewResourceImage = "BattenWallFrame";
                Info.Nogging.DisplayName = "Batten";

                // These three connection previews are replaced again here, overriding the
                // BattenOpeningFrame value set above.
                Info.LConnection.PreviewResourceImage = "BattenFreeEnd";
                Info.TConnection.PreviewResourceImage = "BattenFreeEnd";
                Info.FConnection.PreviewResourceImage = "BattenFreeEnd";

                Info.WallFraming.IsVisible = true;

                Info.LConnection.IsVisible = false;
                Info.FConnection.IsVisible = true;
                Info.Ridge.IsVisible = TreeNodesInfoVM.IsRidgeVisible(Info.Ct);
                Info.TConnection.IsVisible = false;
                // Hidden for floor and roof batten trees, overriding the visible state that
                // GetSidingInfo gave Nogging2.
                Info.Nogging2.IsVisible = false;
                Info.VerticalNogging.IsVisible = true;
            }
            else
            {
                Info.VerticalNogging.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";

                Info.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer");
                Info.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2");
                Info.Nogging.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                // The second of the two Nogging icon assignments remains, so the wall batten tree
                // shows the HorizontalNailer icon. CommonSettings uses the same icon.
                Info.Nogging.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";

                Info.CommonSettings.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                Info.Nogging2.ResourceImage = "pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

                Info.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";

                Info.LConnection.IsVisible = true;
                Info.FConnection.IsVisible = true;
                Info.Ridge.IsVisible = TreeNodesInfoVM.IsRidgeVisible(Info.Ct);
            }
            // Runs for both hosts after the branches, so the vertical node always ends with this
            // caption. It replaces the vertical siding or longitudinal flooring caption from
            // GetSidingInfo.
            Info.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree");
            return Info;
        }

        /// <summary>
        /// Copies Ct, Ft and all twenty node references into TreeInfo. Afterwards both instances
        /// share the same TreeNodeInfoVM objects, so a later change made through one is seen
        /// through the other. A null target is ignored.
        /// </summary>
        public void SetTo(TreeNodesInfoVM TreeInfo)
        {
            if (TreeInfo != null)
            {
                TreeInfo.Ct = this.Ct;
                TreeInfo.Ft = this.Ft;
                TreeInfo.CommonSettings = this.CommonSettings;
                TreeInfo.WallFraming = this.WallFraming;
                TreeInfo.WindowFraming = this.WindowFraming;
                TreeInfo.DoorFraming = this.DoorFraming;
                TreeInfo.OpeningFraming = this.OpeningFraming;
                TreeInfo.LConnection = this.LConnection;
                TreeInfo.TConnection = this.TConnection;
                TreeInfo.FConnection = this.FConnection;
                TreeInfo.VConnection = this.VConnection;
                TreeInfo.Ridge = this.Ridge;
                TreeInfo.Nogging = this.Nogging;
                TreeInfo.Nogging2 = this.Nogging2;
                TreeInfo.VerticalNogging = this.VerticalNogging;
                TreeInfo.Brace = this.Brace;
                TreeInfo.CutOpenings = this.CutOpenings;
                TreeInfo.HorAdditionalElements = this.HorAdditionalElements;
                TreeInfo.VerAdditionalElements = this.VerAdditionalElements;
                TreeInfo.VertHolesElements = this.VertHolesElements;
                TreeInfo.DetailsOnHorElements = this.DetailsOnHorElements;
                TreeInfo.DetailsOnStud = this.DetailsOnStud;
            }

        }
        /// <summary>
        /// Pushes each node's caption, icon and visibility onto the first tab whose TAG matches a
        /// fixed string. Each lookup sits in its own try, so a failure on one tab does not stop the
        /// rest. If TreeTabs is null, every FirstOrDefault throws and is swallowed, leaving the
        /// tabs unchanged. Tabs with no match are skipped by the private overload.
        /// </summary>
        internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended>? TreeTabs)
        {
            try
            {
                try
                {
                    // If several tabs share a TAG, only the first is updated; later duplicates
                    // keep their current name, icon and visibility.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"),
                        CommonSettings);
                }
                catch
                {

                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"),
                        WallFraming);
                }
                catch
                {

                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"),
                        WindowFraming);
                }
                catch
                {

                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"),
                        DoorFraming);
                }
                catch
                {

                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"),
                        OpeningFraming);
                }
                catch
                {

                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"),
                        LConnection);
                }
                catch
                {

                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"),
                        TConnection);
                }
                catch
                {

                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"),
                        FConnection);
                }
                catch
                {

                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"),
                       VConnection);
                }
                catch
                {

                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"),
                       Ridge);
                }
                catch
                {

                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"),
                      Nogging);
                }
                catch
                {

                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"),
                      Nogging2);
                }
                catch
                {

                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"),
                      VerticalNogging);
                }
                catch
                {

                }
                try
                {
                    // Bridging tabs are driven by the Nogging node and Bridging2 tabs by Nogging2,
                    // so one node can update two differently tagged tabs when both exist.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"),
                        Nogging);
                }
                catch
                {

                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"),
                        Nogging2);
                }
                catch
                {

                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"),
                        CutOpenings);
                }
                catch
                {
                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"),
                        Brace);
                }
                catch
                {
                }

                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"),
                        HorAdditionalElements);
                }
                catch
                {
                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"),
                        VerAdditionalElements);
                }
                catch
                {
                }
                try
                {
                    // The tab tag here is VerHoleElements, while the node property is
                    // VertHolesElements.
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"),
                        VertHolesElements);
                }
                catch
                {
                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"),
                        DetailsOnHorElements);
                }
                catch
                {

                }
                try
                {
                    SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"),
                        DetailsOnStud);
                }
                catch
                {
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Copies the caption and icon onto the tab. Visibility is copied only when OPEN_ALL_TREE
        /// is off, so with it on every tab keeps its current visibility. A null tab is skipped, and
        /// a null node throws before any assignment, which is swallowed and leaves the tab
        /// untouched.
        /// </summary>
        private void SetTo(NameIRuleParameterProviderExtended realNode,
            TreeNodeInfoVM nodeInfo)
        {
            try
            {
                if (realNode != null )
                {
                    realNode.Name = nodeInfo.DisplayName;
                    realNode.ImageResourceName = nodeInfo.ResourceImage;
                    if(!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                    {
                        realNode.IsVisible = nodeInfo.IsVisible;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Picks a preview image name from a configuration prefix plus the tab tag and stud type.
        /// For example, Ct Batting with tag DoorFraming and KingStud gives
        /// BattenDoorFraming_King_Studs. Ct Wood on a wall frame gives an empty prefix, so
        /// WindowFraming with SillStud gives WindowFraming_Sill.
        /// </summary>
        public string GetPreviewImage(string tag,
            StudType studType)
        {
            string prefix = "";
            // WoodLog and Siding share the Log prefix. Wood uses Floor for any non-wall host,
            // roofs included, and every other configuration gets no prefix.
            switch (Ct)
            {
                case ConfigurationType.VerticalSiding:
                    prefix = "VerticalSiding";
                    break;
                case ConfigurationType.WoodLog:
                case ConfigurationType.Siding:
                    prefix = "Log";
                    break;
                case ConfigurationType.Batting:
                    prefix = "Batten";
                    break;
                case ConfigurationType.Wood:
                    if (Ft != FrameHostType.WallFrame)
                    {
                        prefix = "Floor";
                    }
                    break;
                default:
                    break;
            }
            try
            {
                switch (tag)
                {
                    case "OpeningFraming":
                    case "WindowFraming":
                        // OpeningFraming shares the window previews. Any stud type not listed
                        // falls back to the WindowFraming node's stored preview, which carries no
                        // prefix from this method.
                        switch (studType)
                        {
                            case StudType.HeaderStud:
                                return prefix + "WindowFraming_Header";
                            case StudType.KingStud:
                                return prefix + "WindowFraming_King_Studs";
                            case StudType.SillStud:
                                return prefix + "WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return prefix + "WindowFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return prefix + "WindowFraming_Top_Trimmer_Studs";
                            case StudType.BottomCripleStud:
                                return prefix + "WindowFraming_Bottom_Cripple_Studs";
                            case StudType.TopCrippleStud:
                                return prefix + "WindowFraming_Top_Cripple_Studs";
                            case StudType.BottomTrimmerStud:
                                return prefix + "WindowFraming_Bottom_Trimmer_Studs";
                            case StudType.TopSupportHeaderStud:
                                return prefix + "WindowFraming_Header";
                            default:
                                break;
                        }
                        return WindowFraming.PreviewResourceImage;
                    case "DoorFraming":
                        switch (studType)
                        {
                            case StudType.HeaderStud:
                                return prefix + "DoorFraming_Header";
                            case StudType.KingStud:
                                return prefix + "DoorFraming_King_Studs";
                            // Door sills reuse the window sill preview. Bottom trimmer and bottom
                            // cripple studs fall through to the DoorFraming node's stored preview.
                            case StudType.SillStud:
                                return prefix + "WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return prefix + "DoorFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return prefix + "DoorFraming_Top_Trimmer_Studs";
                            case StudType.TopCrippleStud:
                                return prefix + "DoorFraming_Top_Cripple_Studs";
                            case StudType.BottomTrimmerStud:
                            case StudType.BottomCripleStud:
                                break;
                            case StudType.TopSupportHeaderStud:
                                return prefix + "DoorFraming_Header";
                            default:
                                break;
                        }
                        return DoorFraming.PreviewResourceImage;
                    default:
                        // Any other tag, including the nogging, connection and wall tags, is
                        // resolved from the stud type alone. Bottom plates and nogging studs are
                        // the exceptions, since they also read the tag.
                        switch (studType)
                        {
                            case StudType.TopStud:
                                return prefix + "WallFraming_Top_Plate";
                            case StudType.BottomStud:
                                // For bottom plates the tag picks the variant. For example, prefix
                                // Log with tag Bottom_Plate_Cut gives
                                // LogWallFraming_Bottom_Plate_Cut, and any other tag gives the
                                // plain bottom plate preview.
                                switch (tag)
                                {
                                    case "Bottom_Plate_Cut":
                                        return prefix + "WallFraming_Bottom_Plate_Cut";
                                    case "Bottom_Plate__Not_Cut":
                                        return prefix + "WallFraming_Bottom_Plate__Not_Cut";
                                    default:
                                        return prefix + "WallFraming_Bottom_Plate";
                                }

                            case StudType.NoggingStud:
                                // Nogging studs use the tag itself, so Ct WoodLog with tag Nogging
                                // gives LogNogging.
                                return prefix + tag;
                            case StudType.VerticalStud:
                                return prefix + "WallFraming_Vertical_Stud";
                            // Free-end wall studs and any unlisted stud type share the opening
                            // frame preview with the current prefix.
                            case StudType.WallEndFEnd:
                            default:
                                return prefix + "OpeningFrame";
                        }
                }
            }
            catch
            {

            }
            // Reached only when the switch throws, since every path through it returns. The
            // opening node's stored preview is the fallback.
            return OpeningFraming.PreviewResourceImage;
        }

        /// <summary>
        /// Renames the rule parameters inside each tab, and the nested parameters held by
        /// double-tab opening providers, using GetTabName with this instance's Ct and the given
        /// material. Nogging parameters get a suffix built from their index. Tabs with excluded
        /// TAGs, and tabs without a RuleParamProvider, are left as they are.
        /// </summary>
        public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
        {
            try
            {
                if (treeTabs != null)
                {
                    foreach (NameIRuleParameterProviderExtended x in treeTabs)
                    {

                        // Per-tab try: a failure while renaming one tab abandons that tab's
                        // remaining parameters and moves on to the next tab.
                        try
                        {
                            // The null-conditional covers a null entry in the collection. The five
                            // excluded tabs keep whatever names their parameters already have.
                            if (x?.RuleParamProvider != null && x.TAG != "DetailsOnHorElements" && x.TAG != "VerHoleElements"
                                && x.TAG != "DetailsOnStud" && x.TAG != "AdditionalDetails" && x.TAG != "HorAdditionalElements")
                            {
                                foreach (IRuleParameterExtendedProvider Param in x.RuleParamProvider)
                                {
                                    // CustomDisplayName parameters are skipped entirely, including
                                    // the nested pass below.
                                    if (Param.TAG == "CustomDisplayName")
                                        continue;
                                    // Parameters with these three tags keep their current display
                                    // name, but they still go through the nested double-tab pass.
                                    if (Param.TAG != "CustomHeaderSill" && Param.TAG != "JoinedOpeningBottomTrimmer" && Param.TAG != "JoinedTrimmerCustomType")
                                    {
                                        // The name comes from the stud type if one resolves,
                                        // otherwise from the parameter's GroupName. A
                                        // NoggingInfoVM then appends
                                        // GetRomanNumberFromIndexSkipFirst of its Index, and a
                                        // NoggingBlockVm appends its GetIndexString.
                                        string displayName = GetTabName(Ct, Param.TAG, Param.GroupName, Param.StudsType, mt);
                                        if (Param is NoggingInfoVM noggingInfoVM)
                                            Param.DisplayName = displayName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingInfoVM.Index);
                                        else if (Param is NoggingBlockVm noggingBlockVm)
                                            Param.DisplayName = displayName + noggingBlockVm.GetIndexString();
                                        else
                                            Param.DisplayName = displayName;
                                    }
                                    // Descends one level, only into rule parameters whose
                                    // ValueObject is a parameter collection. Nested items skip
                                    // CustomHeaderSill and CustomDisplayName but, unlike the outer
                                    // loop, not JoinedOpeningBottomTrimmer or
                                    // JoinedTrimmerCustomType.
                                    if (Param is DoubleTabOpeningRuleParameterProviderBase dt)
                                    {
                                        // This try wraps the whole nested pass, so one failing
                                        // item stops the renaming of that parameter's remaining
                                        // nested items but not the outer loop.
                                        try
                                        {
                                            foreach (var param in dt.RuleParameters)
                                            {
                                                if ((param.ValueObject is ObservableCollectionEx<IRuleParameterExtendedProvider> observableCollectionEx))
                                                {
                                                    foreach (var item in observableCollectionEx)
                                                    {
                                                        if (item != null && item.TAG != "CustomHeaderSill" && item.TAG != "CustomDisplayName")
                                                        {
                                                            string displayName = GetTabName(Ct, item.TAG, item.GroupName, item.StudsType, mt);
                                                            if (item is NoggingInfoVM noggingInfoVM)
                                                                item.DisplayName = displayName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingInfoVM.Index);
                                                            else if (item is NoggingBlockVm noggingBlockVm)
                                                                item.DisplayName = displayName + noggingBlockVm.GetIndexString();
                                                            else
                                                                item.DisplayName = displayName;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {

                        }
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Returns the stud-type name from StudTypeUtilities when the stud type is valid and the
        /// result is neither blank nor whitespace. Otherwise, or if that lookup throws, it returns
        /// defaultValue, which both callers pass as the parameter's GroupName.
        /// </summary>
        private string GetTabName(ConfigurationType ct, string tabTag, string defaultValue, StudType st, StructuralMaterialType mt)
        {
            try
            {
                // An INVALID stud type skips the lookup and goes straight to the default value.
                if (st != StudType.INVALID)
                {
                    string? studTypeName = StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
                    if (!string.IsNullOrWhiteSpace(studTypeName))
                        return studTypeName;
                }
            }
            catch
            {

            }
            return defaultValue;
        }
    }
}
