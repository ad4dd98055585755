using System;
using System.Collections.Generic;
using System.Reflection;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Display texts of the program editions (the StringValue of each eFPVersion member), for the
    /// version line of the main window and the edition choice of the order form.
    /// </summary>
    public static class FPVersionConverter
    {
        /// <summary>
        /// The text of the edition: the StringValue of a member with this value (names that
        /// stand for the same edition share it); without one, the member's name.
        /// </summary>
        public static string Convert(eFPVersion e)
        {
            foreach (FieldInfo field in typeof(eFPVersion).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if ((eFPVersion)field.GetValue(null) != e)
                    continue;
                var attributes = (StringValueAttribute[])field.GetCustomAttributes(typeof(StringValueAttribute), false);
                if (attributes.Length > 0)
                    return attributes[0].Value;
            }
            return e.ToString();
        }

        /// <summary>
        /// The texts of all editions, one per value, in the order of the enum.
        /// </summary>
        public static List<string> EnumItems
        {
            get
            {
                var items = new List<string>();
                foreach (eFPVersion value in Enum.GetValues(typeof(eFPVersion)))
                {
                    string text = Convert(value);
                    if (!items.Contains(text))
                        items.Add(text);
                }
                return items;
            }
        }
    }
}
