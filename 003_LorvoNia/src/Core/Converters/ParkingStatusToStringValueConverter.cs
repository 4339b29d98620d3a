/*
 * Status codes below 5, negatives included, label the row "options ..."; 5 and above show
 * REFUNDED.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace Lorvonia.Core.Converters
{
    public class ParkingStatusToStringValueConverter : MvxValueConverter<int, string>
    {
        protected override string Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value < 5) ? "options ..." : "REFUNDED";
        }
    }
}
