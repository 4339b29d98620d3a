/*
 * Formats a distance in metres: -9999 prompts to clear the filter, zero or negative gives a single
 * space, under 1000 shows whole metres, and anything else shows kilometres with two decimals.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace Lorvonia.Core.Converters
{
    public class DistanceToFormattedKmValueConverter : MvxValueConverter<double, string>
    {
        protected override string Convert(double value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == -9999)
            {
                return "Click to clear filter";
            }

            else if (value <= 0.0)
            {
                return " ";
            }
            else if (value < 1000.0)
            {
                // Rounding can reach 1000: 999.6 shows "Distance 1000 m", while 1534 goes on to
                // give "Distance 1.53 km".
                return string.Format(culture, "Distance {0:0} m", value);
            }
            return string.Format(culture, "Distance {0:0.00} km", value / 1000.0);
        }
    }
}
