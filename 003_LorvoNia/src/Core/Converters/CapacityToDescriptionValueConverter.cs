/*
 * Describes a capacity code as text: -9999 gives an empty label, exactly 10000 gives Quiet, and
 * any higher value counts the recent bookings above 10000.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace Lorvonia.Core.Converters
{
    public class CapacityToDescriptionValueConverter : MvxValueConverter<int, string>
    {
        protected override string Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == -9999)
                return "";

            if (value == 10000)
                return "Quiet";

            if (value > 10000)
            {
                // Plural from 10002 up: 10001 gives "1 recent booking", 10003 gives "3 recent
                // bookings".
                return string.Format("{0} recent booking{1}",
                                     value - 10000,
                                     (value >= 10001 + 1) ? "s" : "");
            }

            if (value > 66)
                return "Busy";

            if (value > 33)
                return "Moderate";

            if (value >= 0)
                return "Quiet";

            // Negative codes other than -9999 land here as Moderate.
            return "Moderate";
        }
    }
}
