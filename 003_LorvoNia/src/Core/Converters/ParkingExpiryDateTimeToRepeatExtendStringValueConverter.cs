/*
 * Returns lowercase labels; an expiry equal to the current instant counts as expired, and
 * CompareTo ignores DateTimeKind, so UTC values compare as if local.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace Lorvonia.Core.Converters
{
    public class ParkingExpiryDateTimeToRepeatExtendStringValueConverter : MvxValueConverter<DateTime, string>
    {
        protected override string Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            // if parking time left, 'Extend'; otherwise 'Repeat'
            return (value.CompareTo(DateTime.Now) > 0) ? "extend" : "repeat";
        }
    }
}
