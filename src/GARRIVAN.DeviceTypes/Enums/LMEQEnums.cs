/*
 * Defines numeric codes and DescriptionAttribute texts for five LMEQ settings: theme, background,
 * font size, temperature unit and page.
 */
using System.ComponentModel;

namespace GARRIVAN.DeviceTypes.Enums
{
    public enum LMEQThemeEnum
    {
        /// <summary>
        /// Light is 0 and Dark is 1 here, the reverse of LMGSThemeEnum, so a cast from one theme
        /// enum to the other swaps the themes.
        /// </summary>
        [Description("Light")] Light = 0X00,
        [Description("Dark")] Dark = 0X01,
    }

    public enum LMEQBackgroundEnum
    {
        [Description("Light")] Light = 0X00,
        [Description("Tan")] Tan = 0X01,
        [Description("Blue")] Blue = 0X02,
        [Description("Dark")] Dark = 0X03,
        [Description("Light Blue")] LightBlue = 0X04,
        [Description("Green")] Green = 0X05,
    }

    public enum LMEQFontSizeEnum 
    {
        [Description("Small")] Small = 0X00,
        [Description("Medium")] Medium = 0X01,
        [Description("Large")] Large = 0X02,
    }

    public enum LMEQTemperatureEnum
    {
        /// <summary>
        /// Neither unit is 0, so default(LMEQTemperatureEnum) is an unnamed value.
        /// </summary>
        [Description("Fahrenheit")] Fahrenheit = 0X66,
        [Description("Celsius")] Celsius = 0X63,
    }

    public enum LMEQPageEnum 
    {
        /// <summary>
        /// Pages start at 1, so 0 has no member.
        /// </summary>
        [Description("Shades")] Shades = 0X01,
        [Description("Lighting")] Lighting = 0X02,
        [Description("Default Button")] DefaultButton = 0X03,
        [Description("Scenes and Groups")] Scenes = 0X04,
        [Description("Terminating Page Value for non-existent pages")] NullPage = 0XFF,
    }
}
