/*
 * Shows the expand arrow when the total is positive, and the right arrow when it is zero or
 * negative.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace Lorvonia.Core.Converters
{
    public class DropDownTotalToImageResourceValueConverter : MvxValueConverter<int, string>
    {
        protected override string Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value > 0) ? "res:icon_expandarrow" : "res:icon_rightarrow";
        }
    }
}
