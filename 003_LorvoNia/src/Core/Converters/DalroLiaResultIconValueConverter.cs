/*
 * Maps an integer result code to an icon resource: codes 0, 5 and 8 give the cross, 1, 6 and 9 the
 * negative icon, 2, 3, 4, 7 and 10 the positive icon, and 11 to 15 the syringe icon.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace Lorvonia.Core.Converters
{
    public class DalroLiaResultIconValueConverter : MvxValueConverter<int, string>
    {
        protected override string Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case 0:
                case 5:
                case 8:
                    return "res:icon_cross";
                case 1:
                case 6:
                case 9:
                    return "res:icon_negative";
                case 2:
                case 3:
                case 4:
                case 7:
                case 10:
                    return "res:icon_positive";
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                    return "res:icon_syringe";
                // Any unlisted code, negatives included, falls back to the cross, the same icon as
                // 0.
                default:
                    return "res:icon_cross";
            }
        }
    }
}
