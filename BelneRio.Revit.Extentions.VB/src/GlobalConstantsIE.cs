/*
 * Holds fixed names and values for a rules configuration: its file names and changes version,
 * parameter and rule-field names, two constant flags, and three static settings, including the
 * order of the smart-hanger rule names.
 */
using System;
using System.Collections.Generic;

namespace BelneRio.Revit.Extentions.VB
{
    public class GlobalConstantsIE
    {

        internal const string RulesConfigurationChangesVersion = "1.1";
        internal const string RulesConfigurationFileName = "_RulesConfiguration.xml";
        internal const string RulesConfigurationChangesFileName = "_RulesConfigurationChanges.xml";

        //==================================================
        //Parameters

        //Rule Parameter Names
        internal const string ElementGroupingRoomNumber = "RoomNumber";
        internal const string RoomPowerParameterName = "Design Heating Load";
        internal const string ElementTypePowerParameterName = "Power";
        internal const string HostID = "HostID";

        internal const string BeamDetailType = "Beam Detail Type";
        internal const string H3 = "H3";

        internal const string ColumnDetailType = "Column Detail Type";


        internal const string DistanceTo_ParameterName = "Distance To";
        internal const string ConnectionRotation_ParameterName = "Connection Rotation";
        /// <summary>
        /// Unlike its neighbours this is public, so code outside the assembly can read it; its
        /// value also appears in SmartHangersRulesOrder.
        /// </summary>
        public const string ConnectionType_RuleParameterName = "ConnectionType";
        /// <summary>
        /// The V and H values are single letters for the two connection-type choices.
        /// </summary>
        internal const string ConnectionType_V_RuleParameterName = "V";
        internal const string ConnectionType_H_RuleParameterName = "H";
        internal const string ConnectionDirection_RuleParameterName = "ConnectionDirection";
        internal const string Connect2Category_RuleParameterName = "Connect2Category";
        internal const string IntersectionCategory_RuleParameterName = "IntersectionCategory";
        internal const string IntersectionFamilyType_RuleParameterName = "IntersectionFamilyType";
        internal const string IntersectionMaxDistance_RuleParameterName = "IntersectionMaxDistance";

        /// <summary>
        /// Const bools are compiled into each use, so changing these needs a rebuild of the code
        /// that reads them.
        /// </summary>
        internal const bool AllowVerticalElementsInHorizontalFaceInsert = true;
        internal const bool AllowVerticalElementsInSplit = true;
        internal const string Rule_FieldName = "Rule";

        /// <summary>
        /// Static fields rather than consts, so they can change at run time and the change is seen
        /// by every user in the process.
        /// </summary>
        internal static bool ShowAdditionalParameters = true;

        internal static bool IsSmartHangers = false;

        /// <summary>
        /// An ordered list of eleven names; its last five match the ConnectionType through
        /// IntersectionFamilyType rule-parameter constants above.
        /// </summary>
        internal static List<string> SmartHangersRulesOrder = new List<string>() { 
            "LayoutRule", "LayoutRuleValue", "Justification" ,
            "SEExtension"  , "SEExtensionOption" , "Offset",
            "ConnectionType", "ConnectionDirection", "Connect2Category",  "IntersectionCategory",  "IntersectionFamilyType"

        };
    }

}
