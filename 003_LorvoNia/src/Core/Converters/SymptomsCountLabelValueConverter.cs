/*
 * Builds a count label: 0 says none recorded, 1 uses the singular, and any other number, negatives
 * included, is printed as it is, such as "3 symptoms recorded".
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace Lorvonia.Core.Converters
{
    public class SymptomsCountLabelValueConverter : MvxValueConverter<int, string>
    {
        protected override string Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == 0) return "No symptoms recorded";
                if (value == 1) return "1 symptom recorded";
                return value.ToString() + " symptoms recorded";
            }
            catch
            {
                return "No symptoms recorded";
            }
        }
    }
}
