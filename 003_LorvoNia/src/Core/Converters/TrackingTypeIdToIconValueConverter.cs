/*
 * Maps a tracking type id to an icon: 0 and 5 give the cross, 1 and 6 the negative icon, and 2, 3,
 * 4 and 7 the positive icon.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace Lorvonia.Core.Converters
{
    public class TrackingTypeIdToIconValueConverter : MvxValueConverter<int, string>
    {
        protected override string Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case 0:
                case 5:
                    return "res:icon_cross";
                case 1:
                case 6:
                    return "res:icon_negative";
                case 2:
                case 3:
                case 4:
                case 7:
                    return "res:icon_positive";
                case 100:
                    return "res:icon_tracking";
                // Every other id, negatives included, shows the tracking icon, the same as 100.
                default:
                    return "res:icon_tracking";
            }
        }
    }
}
