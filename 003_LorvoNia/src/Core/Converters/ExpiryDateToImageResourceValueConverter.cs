/*
 * Picks a status icon for an expiry: any date in year 1900 shows the cross, a date later than now
 * the active icon, and now or past the inactive icon.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace Lorvonia.Core.Converters
{
    public class ExpiryDateToImageResourceValueConverter : MvxValueConverter<DateTime, string>
    {
        protected override string Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value.Year == 1900)
            {
                return "res:icon_cross";
            }

            if (value.CompareTo(DateTime.Now) > 0)
            {
                return "res:icon_active";
            }

            return "res:icon_inactive";
        }
    }
}
