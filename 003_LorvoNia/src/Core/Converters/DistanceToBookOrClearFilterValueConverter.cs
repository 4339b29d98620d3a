/*
 * Labels the action clear for the -9999 distance marker and book for every other distance,
 * matching the icon converters.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace Lorvonia.Core.Converters
{
    public class DistanceToBookOrClearFilterValueConverter : MvxValueConverter<double, string>
    {
        protected override string Convert(double value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == -9999 ? "clear" : "book";
        }
    }
}
