/*
 * Turns the text "True" (case-sensitive) into the label PRIMARY and anything else into an empty
 * string; a null value throws.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace Lorvonia.Core.Converters
{
	public class BooleanStringToDefaultStringValueConverter : MvxValueConverter<string, string>
	{
		protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture)
		{
			return value.CompareTo(bool.TrueString) == 0 ? "PRIMARY" : string.Empty;
		}
	}
}
