/*
 * Formats a start time against today's local date: today shows "Today at" and the time, other days
 * in the current year drop the year, and other years show it in full.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace Lorvonia.Core.Converters
{
    public class ParkingStartDateTimeToStringValueConverter : MvxValueConverter<DateTime, string>
    {
        protected override string Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value.Date == DateTime.Now.Date)
                return string.Format(culture, "Today at {0:h:mm tt}", value);
            
            if (value.Date.Year == DateTime.Now.Year)
                return string.Format(culture, "{0:dd MMM} at {0:h:mm tt}", value);

            return string.Format(culture, "{0:dd MMM yyyy} at {0:h:mm tt}", value);
        }
    }
}
