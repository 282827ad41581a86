/*
 * Holds the identity and section sizes of a type that is known from a saved configuration, and
 * compares it with other type descriptions. Each constructor fills the same five values, copied
 * from a common type info, from a serialized layered type, or from raw arguments. The family name
 * can be set only there. Matching uses the name, family name and UID, and ignores width and depth.
 */
namespace BelneRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    /// <summary>
    /// Информация об оригинальном типоразмере, найденном только в конфигурации.
    /// </summary>
    public class OriginalTypeInfoNotFoundInCurrentProject
    {
        #region Привойства
        /// <summary>
        /// TypeName
        /// </summary>
        public string TypeName { get; set; }
        /// <summary>
        /// TypeFamilyName
        /// </summary>
        public string TypeFamilyName { get; }
        /// <summary>
        /// TypeUID
        /// </summary>
        public string TypeUID { get; set; }
        /// <summary>
        /// Width
        /// </summary>
        public double Width { get; set; }
        /// <summary>
        /// Depth
        /// </summary>
        public double Depth { get; set; }
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="commonTypeInfo"></param>
        public OriginalTypeInfoNotFoundInCurrentProject(CommonTypeInfoBase commonTypeInfo)
        {
            // Reads the argument's members directly, so a null argument throws
            // NullReferenceException rather than producing an empty instance.
            TypeName = commonTypeInfo.TypeName;
            TypeFamilyName = commonTypeInfo.TypeFamilyName;
            TypeUID = commonTypeInfo.TypeUID;
            Width = commonTypeInfo.Width;
            Depth = commonTypeInfo.Depth;
        }
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="commonTypeInfo"></param>
        public OriginalTypeInfoNotFoundInCurrentProject(BelneRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes.SerializedType commonTypeInfo)
        {
            TypeName = commonTypeInfo.TypeName;
            TypeFamilyName = commonTypeInfo.TypeFamilyName;
            TypeUID = commonTypeInfo.TypeUID;
            Width = commonTypeInfo.Width;
            Depth = commonTypeInfo.Depth;
        }
        /// <summary>
        /// Family name comes before type name here, unlike the property order, so callers passing
        /// positional strings must keep that order.
        /// </summary>
        public OriginalTypeInfoNotFoundInCurrentProject(string typeFamilyName, string typeName, string typeUid, double width, double depth)
        {
            TypeFamilyName = typeFamilyName;
            TypeName = typeName;
            TypeUID = typeUid;
            Width = width;
            Depth = depth;
        }
        public bool IsEqaulTo(CommonTypeInfoBase commonTypeInfo)
        {
            // Null yields false. The three strings are compared with ordinal, case-sensitive
            // equality, so two null names count as equal. Width and Depth play no part, so types
            // of different sizes still match.
            return commonTypeInfo != null && (commonTypeInfo.TypeName == TypeName &&
                                              commonTypeInfo.TypeFamilyName == TypeFamilyName &&
                                              commonTypeInfo.TypeUID == TypeUID);
        }
        /// <summary>
        /// Same matching rule as the overload above, applied to a serialized layered type.
        /// </summary>
        public bool IsEqaulTo(BelneRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes.SerializedType commonTypeInfo)
        {
            return commonTypeInfo != null && (commonTypeInfo.TypeName == TypeName &&
                                              commonTypeInfo.TypeFamilyName == TypeFamilyName &&
                                              commonTypeInfo.TypeUID == TypeUID);
        }
        #endregion
    }
}
