using Autodesk.Revit.DB.Structure;
using BelneRio.Revit.FramingExtensions4D.Classes.Utils;

namespace BelneRio.Revit.FramingExtensions4D
{
    public class HostObjAttributes
    {
        public enum FRAME_HOST_TYPES
        {
            WALL,
            FLOOR,
            ROOF
        }
    }

    /// <summary>
    /// The host and the tool of the configuration that is open; the command that opens it sets them.
    /// </summary>
    public static class GLOBAL_STATE
    {
        public static HostObjAttributes.FRAME_HOST_TYPES FRAME_HOST_TYPE = HostObjAttributes.FRAME_HOST_TYPES.WALL;

        /// <summary>
        /// The structural material the tool frames with.
        /// </summary>
        public static StructuralMaterialType STRUCTURAL_MATERIAL_TYPE = StructuralMaterialType.Wood;

        public static bool IsSteelTool() => STRUCTURAL_MATERIAL_TYPE == StructuralMaterialType.Steel;

        public static bool IsConcreteTool() => STRUCTURAL_MATERIAL_TYPE == StructuralMaterialType.Concrete;

        public static bool IsRoof() => FRAME_HOST_TYPE == HostObjAttributes.FRAME_HOST_TYPES.ROOF;

        /// <summary>
        /// The localized name of the host: wall, floor or roof.
        /// </summary>
        public static string GetFrameHostString()
        {
            switch (FRAME_HOST_TYPE)
            {
                case HostObjAttributes.FRAME_HOST_TYPES.FLOOR:
                    return FramingLocalizationUtils.GetString("globalCaptionHostFloor");
                case HostObjAttributes.FRAME_HOST_TYPES.ROOF:
                    return FramingLocalizationUtils.GetString("globalCaptionHostRoof");
                default:
                    return FramingLocalizationUtils.GetString("globalCaptionHostWall");
            }
        }
    }

    public static class GLOBAL_SETTINGS
    {
        /// <summary>
        /// Shows every node of a configuration tree, whatever the tool.
        /// </summary>
        public static bool OPEN_ALL_TREE = false;
    }
}
