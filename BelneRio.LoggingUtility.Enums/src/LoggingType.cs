/*
 * Defines log entry categories, each tagged with an uppercase label through a Description
 * attribute.
 */
using System.ComponentModel;
using BelneRio.Utilities;

namespace BelneRio.LoggingUtility.Enums;

public enum LoggingType
{
    /// <summary>
    /// Listed first, so value zero and the enum's default.
    /// </summary>
    [Description("EMPTY")] Empty,
    [Description("DEBUG")] Debug,
    [Description("ERROR")] Error,
    [Description("SOFT ERROR")] SoftError,
    [Description("HARD ERROR")] HardError
}
