/*
 * Shows the cross icon when the distance equals the -9999 filter marker, and the right arrow for
 * every other distance.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace Lorvonia.Core.Converters
{
    public class DistanceToBookOrClearFilterIconValueConverter : MvxValueConverter<double, string>
    {
        protected override string Convert(double value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == -9999 ? "res:icon_cross" : "res:icon_rightarrow";
        }
    }
}
