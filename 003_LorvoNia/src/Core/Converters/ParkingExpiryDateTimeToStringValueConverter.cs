using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace Lorvonia.Core.Converters
{
    public class ParkingExpiryDateTimeToStringValueConverter : MvxValueConverter<DateTime, string>
    {
        protected override string Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            // Year 1900 is the "no expiry" marker and shows nothing.
            if (value.Year == 1900)
            {
                return string.Empty;
            }

            // In the backend, Park Up to 12 corresponds to the up to last second of 11:59pm...So if time component shown is Midnight, then it should be up to the last second before midnight
            if(value.Hour==0 && value.Minute ==0 && value.Second ==0)
            {
                // Example: an expiry of 00:00:00 on 6 March displays as 5 March at 11:59 PM, which
                // also moves it onto the previous day for the "Today" check below.
                value = value.AddSeconds(-1);
            }

            if (value.Date == DateTime.Now.Date)
            {
                return string.Format(culture, "Today at {0:h:mm tt}", value);
            }

            if (value.Date.Year == DateTime.Now.Year)
            {
                return string.Format(culture, "{0:dd MMM} at {0:h:mm tt}", value);
            }

            return string.Format(culture, "{0:dd MMM yyyy} at {0:h:mm tt}", value);
        }
    }
}
