/*
 * Turns an enum value into display text: its Description attribute's text, else its name, so
 * ConfigurationType.NONE gives "None" and Wood gives "Wood".
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace BelneRio.Revit.FramingExtensions4D.Classes.Utils
{
    public static class EnumHellper
    {
        /// <summary>
        /// The member's [Description] text, else its name.
        /// </summary>
        public static string GetDescription(Enum value)
        {
            // An undefined value has no field of that name, so member is null and the name is
            // used.
            var member = value.GetType().GetField(value.ToString());
            var description = member?.GetCustomAttributes(typeof(DescriptionAttribute), false).OfType<DescriptionAttribute>().FirstOrDefault();
            return description?.Description ?? value.ToString();
        }
    }
}
