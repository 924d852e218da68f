/*
 * Converts between enum values, their Description attribute text and display items, all through
 * reflection over the enum's fields. Descriptions go one way through GetEnumDescription and back
 * through GetValueFromDescription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace UnityDashboard
{
    public class StringEnumItem
    {
        public string type { get; set; }
        public string value { get; set; }

        /// <summary>
        /// The given value is passed through the app's language lookup, so value holds the
        /// localized text and not the raw key.
        /// </summary>
        public StringEnumItem(string type, string value)
        {
            this.type = type;
            this.value=WallBoardApp.Instance.GetLanguageTagValue(value);
        }
    }

    public static class EnumHelper
    {
        /// <summary>
        /// Returns the first Description attribute's text, or the enum member name when the member
        /// has none.
        /// </summary>
        public static string GetEnumDescription(this Enum value)
        {
            var fi = value.GetType().GetField(value.ToString());
            var attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (attributes != null && attributes.Length > 0)
                return attributes[0].Description;

            return value.ToString();
        }

        public static IEnumerable<T> EnumToList<T>()
        {
            Type enumType = typeof(T);

            // Can't use type constraints on value types, so have to do check like this
            if (enumType.BaseType != typeof(Enum))
                throw new ArgumentException("T must be of type System.Enum");

            Array enumValArray = Enum.GetValues(enumType);
            List<T> enumValList = new List<T>(enumValArray.Length);

            foreach (int val in enumValArray)
            {
                // Each value is parsed back from its number to get a typed T; each item is
                // converted to int first.
                enumValList.Add((T)Enum.Parse(enumType, val.ToString()));
            }

            return enumValList;
        }

        public static T GetValueFromDescription<T>(string description)
        {
            var type = typeof(T);
            if (!type.IsEnum) throw new InvalidOperationException();
            foreach (var field in type.GetFields())
            {
                var attribute = Attribute.GetCustomAttribute(field,
                    typeof(DescriptionAttribute)) as DescriptionAttribute;
                // A member with a Description attribute matches only by that text, never by its
                // own name; members without one match by name.
                if (attribute != null)
                {
                    if (attribute.Description == description)
                        return (T)field.GetValue(null);
                }
                else
                {
                    if (field.Name == description)
                        return (T)field.GetValue(null);
                }
            }
            // Reached when no field matches, so callers must expect an exception rather than a
            // default value.
            throw new ArgumentException("NotFound", "KeyNotFound");
        }
    }
}
