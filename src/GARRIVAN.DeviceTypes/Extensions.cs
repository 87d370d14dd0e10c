using System;
using System.ComponentModel;
using System.Reflection;

namespace GARRIVAN.DeviceTypes
{
    public static class Extensions
    {
        /// <summary>
        /// A generic extension method that gets the description associated with the Enum
        /// </summary>
        /// <param name="currentEnum">The current instance of the Enum.</param>
        /// <returns></returns>
        public static string ToDescription(this Enum currentEnum)
        {
            string description = string.Empty;

            // Values not defined in the enum, such as combined flags or out-of-range casts, give
            // an empty string rather than a name.
            if (Enum.IsDefined(currentEnum.GetType(), currentEnum))
            {
                // Get the Description attribute value for the enum value
                FieldInfo fieldInfo = currentEnum.GetType().GetField(currentEnum.ToString());
                DescriptionAttribute descriptionAttr = Attribute.GetCustomAttribute(fieldInfo, typeof(DescriptionAttribute)) as DescriptionAttribute;

                if (descriptionAttr != null)
                {
                    description = descriptionAttr.Description;
                }
                else
                {
                    // Without a Description attribute the member name is used, so every defined
                    // value yields non-empty text.
                    description = currentEnum.ToString();
                }
            }

            return description;
        }

        /// <summary>
        /// Processes the FromDescription operation.
        /// </summary>
        /// <param name="currentEnum">The current enum.</param>
        /// <param name="strName">The description to look up.</param>
        /// <returns></returns>
        public static Enum FromDescription(this Enum currentEnum, string strName)
        {
            Type enumType = currentEnum.GetType();

            Array values = Enum.GetValues(enumType);
            for (int x = 0; x < values.Length; x++)
            {
                DescriptionAttribute attribute = Attribute.GetCustomAttribute(enumType.GetField(values.GetValue(x).ToString()), typeof(DescriptionAttribute)) as DescriptionAttribute;
                // Comparison is exact and case-sensitive, and the first member in value order wins
                // if two share a description.
                if (attribute != null && strName == attribute.Description)
                {
                    return (Enum)values.GetValue(x);
                }
            }

            return currentEnum;
        }
    }
}
