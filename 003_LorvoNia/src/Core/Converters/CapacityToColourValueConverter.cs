/*
 * Maps a boxed int to a colour band: above 66 red, 34 to 66 BlanchedAlmond, 1 to 33 green, zero or
 * below black; a null or non-int value gives translucent black with alpha 150.
 */
using System;
using System.Globalization;
using MvvmCross.Plugins.Color;
using MvvmCross.Platform.UI;

namespace Lorvonia.Core.Converters
{
    public class CapacityToColourValueConverter : MvxColorValueConverter
    {
        protected override MvxColor Convert(object value, object parameter, CultureInfo culture)
        {
            var snum = value as int?;

            if (!snum.HasValue)
            {
                return new MvxColor(0, 0, 0, 150);
            }

            return snum > 66 ? MvxColors.Red : (snum > 33 ? MvxColors.BlanchedAlmond : (snum > 0 ? MvxColors.Green : MvxColors.Black));
        }
    }
}
