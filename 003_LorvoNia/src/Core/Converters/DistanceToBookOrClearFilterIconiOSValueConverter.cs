/*
 * The .png variant: exactly -9999 shows the cross; any other distance, zero and other negatives
 * included, shows the right arrow.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace Lorvonia.Core.Converters
{
    public class DistanceToBookOrClearFilterIconiOSValueConverter : MvxValueConverter<double, string>
    {
        protected override string Convert(double value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == -9999 ? "res:icon_cross.png" : "res:icon_rightarrow.png";
        }
    }
}
