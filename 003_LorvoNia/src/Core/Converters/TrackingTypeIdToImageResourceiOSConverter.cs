/*
 * The .png variant of the tracking icon table: 0 and 5 cross, 1 and 6 negative, 2, 3, 4 and 7
 * positive, and 100 tracking.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace Lorvonia.Core.Converters
{
    public class TrackingTypeIdToImageResourceiOSConverter : MvxValueConverter<int, string>
    {
        protected override string Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case 0:
                case 5:
                    return "res:icon_cross.png";
                case 1:
                case 6:
                    return "res:icon_negative.png";
                case 2:
                case 3:
                case 4:
                case 7:
                    return "res:icon_positive.png";
                case 100:
                    return "res:icon_tracking.png";
                // Unlisted ids, negatives included, also give the tracking image rather than the
                // cross.
                default:
                    return "res:icon_tracking.png";
            }
        }
    }
}
