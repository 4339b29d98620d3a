/*
 * The .png variant: year 1900 gives the cross, otherwise a future date means active. CompareTo
 * compares ticks only, so a UTC expiry is judged as if it were local time.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace Lorvonia.Core.Converters
{
    public class ExpiryDateToImageResourceiOSValueConverter : MvxValueConverter<DateTime, string>
    {
        protected override string Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value.Year == 1900)
            {
                return "res:icon_cross.png";
            }

            if (value.CompareTo(DateTime.Now) > 0)
            {
                return "res:icon_active.png";
            }

            return "res:icon_inactive.png";
        }
    }
}
