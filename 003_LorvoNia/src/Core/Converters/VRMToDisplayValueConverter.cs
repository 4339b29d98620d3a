/*
 * Shows "not applicable" for a null or empty VRM; whitespace-only or any other text passes through
 * unchanged.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace Lorvonia.Core.Converters
{
    public class VRMToDisplayValueConverter : MvxValueConverter<string, string>
    {
        protected override string Convert(string value, Type targetType, object parameter,
                                          CultureInfo culture)
        {
            return (string.IsNullOrEmpty(value)) ? "not applicable" : value;
        }
    }
}
