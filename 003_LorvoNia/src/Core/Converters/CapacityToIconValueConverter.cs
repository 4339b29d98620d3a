/*
 * Chooses an occupancy icon for the same codes the description converter reads: -9999 none, 10000
 * green, higher values amber, then red above 66, amber from 34, green from 0 and amber for other
 * negatives.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace Lorvonia.Core.Converters
{
    public class CapacityToIconValueConverter : MvxValueConverter<int, string>
    {
        protected override string Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == -9999)
                return "";

            if (value == 10000)
                return "res:icon_occ_green";

            if (value > 10000)
                return "res:icon_occ_amber";

            if (value > 66)
                return "res:icon_occ_red";

            if (value > 33)
                return "res:icon_occ_amber";

            if (value >= 0)
                return "res:icon_occ_green";

            return "res:icon_occ_amber";
        }
    }
}
