/*
 * Formats a date as "exp" plus a two-digit month and a four-digit year; the slash becomes the
 * culture's date separator.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace Lorvonia.Core.Converters
{
    public class DateTimeToExpiryDateValueConverter : MvxValueConverter<DateTime, string>
    {
        protected override string Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.Format(culture, "exp {0:MM/yyyy}", value);
        }
    }
}
