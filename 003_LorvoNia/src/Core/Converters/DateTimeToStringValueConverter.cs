/*
 * Formats a timestamp as day, abbreviated month and year, then "at" and a 12-hour time; month
 * names and AM/PM come from the culture.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace Lorvonia.Core.Converters
{
    public class DateTimeToStringValueConverter : MvxValueConverter<DateTime, string>
    {
        protected override string Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.Format(culture, "{0:dd MMM yyyy} at {0:h:mm tt}", value);
        }
    }
}
