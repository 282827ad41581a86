/*
 * Declares an internal class with an empty constructor and three nested enumerations; the class
 * holds no fields.
 */
namespace BelneRio.Revit.Extentions.VB
{
    internal class FormElementsBid
    {
        #region Constructors

        public FormElementsBid()
        {
        }

        #endregion

        /// <summary>
        /// Members take default consecutive integer values from zero, so None is 0 and inserting or
        /// reordering members renumbers every member after that point.
        /// </summary>
        internal enum ExitCodes
        {
            None,
            AdjustView,
            PickElement,
            Configuration,
            AnalyseAreas,
            ChooseCategory,
            Changed,
            AnalyseQuantities,
            ConfigureGrouping,
            InsertComponents,
            RoomNumbering,
            SpaceNumbering,
            SetAreaName,
            SetAreaNumber,
            BackToEnergy,
            CalculateThermalLossParameters,
            Loading,
            ReplaceWindowWithWindow,
            ReplaceCurtWallWithWindow,
            ReplaceDoorWithDoor,
            ModifyWindowAssembly,
            ModifyDoorAssembly,
            AddWindowToCurtainWall,
            ResizeAssemblyByWindow,
            ResizeWindowByAssembly,
            DataInit,
            ExplodeWall
        }

        /// <summary>
        /// Being private, this enum can be named only inside FormElementsBid.
        /// </summary>
        private enum ModificationModes
        {
            None,
            ChangeValues,
            ChangeMaterial,
            ChangeFamilyType,
            ChangeEnergyGroup
        }

        /// <summary>
        /// Public, but nested in an internal class, so it is reachable only within this assembly;
        /// an unassigned value defaults to Normal (0).
        /// </summary>
        public enum WorkMode
        {
            Normal,
            FromAnalyseEnergy,
            ModifyEnergy,
        }
    }
}
