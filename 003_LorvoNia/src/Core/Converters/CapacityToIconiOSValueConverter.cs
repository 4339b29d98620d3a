/*
 * Same code-to-icon mapping as CapacityToIconValueConverter with .png resource names: -9999 gives
 * an empty string, 10000 and 0 to 33 green, 34 to 66 and above 10000 amber, 67 to 9999 red, other
 * negatives amber.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace Lorvonia.Core.Converters
{
    public class CapacityToIconiOSValueConverter : MvxValueConverter<int, string>
    {
        protected override string Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == -9999)
                return "";

            if (value == 10000)
                return "res:icon_occ_green.png";

            if (value > 10000)
                return "res:icon_occ_amber.png";

            if (value > 66)
                return "res:icon_occ_red.png";

            if (value > 33)
                return "res:icon_occ_amber.png";

            if (value >= 0)
                return "res:icon_occ_green.png";

            return "res:icon_occ_amber.png";
        }
    }
}
