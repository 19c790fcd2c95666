/*
 * Reads an enum member's Description by reflection, else its name.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace AlriDex.Revit.FramingExtensions4D.Classes.Utils
{
    public static class EnumHellper
    {
        /// <summary>
        /// The member's [Description], else its name.
        /// </summary>
        public static string GetDescription(Enum value)
        {
            // An undefined value's ToString is a number, so GetField finds nothing and that number
            // is returned.
            FieldInfo field = value.GetType().GetField(value.ToString());
            return field?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? value.ToString();
        }
    }
}
