/*
 * Same code-to-icon table as DalroLiaResultIconValueConverter, returning .png resource names: 0,
 * 5, 8 cross; 1, 6, 9 negative; 2, 3, 4, 7, 10 positive; 11 to 15 syringe.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace Lorvonia.Core.Converters
{
    public class DalroLiaResultIconiOSValueConverter : MvxValueConverter<int, string>
    {
        protected override string Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case 0:
                case 5:
                case 8:
                    return "res:icon_cross.png";
                case 1:
                case 6:
                case 9:
                    return "res:icon_negative.png";
                case 2:
                case 3:
                case 4:
                case 7:
                case 10:
                    return "res:icon_positive.png";
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                    return "res:icon_syringe.png";
                // Unlisted codes, negatives included, fall back to the cross image.
                default:
                    return "res:icon_cross.png";
            }
        }
    }
}
