// Stand-in: small working replacement of the MvvmCross value converters and colour types the app
// calls (Cirrious.CrossCore.Converters, and the colour plug-in under its later namespaces).
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;
using MvvmCross.Platform.UI;

namespace Cirrious.CrossCore.Converters
{
    /// <summary>
    /// This interface has only Convert; the library's IMvxValueConverter also declares ConvertBack,
    /// so nothing here converts a value back.
    /// </summary>
    public interface IMvxValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public abstract class MvxValueConverter : IMvxValueConverter
    {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return MvxBindingConstant.UnsetValue;
        }
    }

    /// <summary>Casts the bound value to TFrom; a value that does not cast gives UnsetValue.</summary>
    public abstract class MvxValueConverter<TFrom, TTo> : IMvxValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                return Convert((TFrom)value, targetType, parameter, culture);
            }
            catch (InvalidCastException)
            {
                return MvxBindingConstant.UnsetValue;
            }
            catch (NullReferenceException)
            {
                return MvxBindingConstant.UnsetValue;
            }
        }

        protected virtual TTo Convert(TFrom value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public static class MvxBindingConstant
    {
        public static readonly object UnsetValue = new object();
    }
}

namespace MvvmCross.Platform.UI
{
    public class MvxColor
    {
        public MvxColor(int red, int green, int blue, int alpha = 255)
        {
            R = red;
            G = green;
            B = blue;
            A = alpha;
        }

        public int R { get; private set; }

        public int G { get; private set; }

        public int B { get; private set; }

        public int A { get; private set; }

        public override string ToString()
        {
            return string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", A, R, G, B);
        }
    }

    public static class MvxColors
    {
        public static readonly MvxColor Red = new MvxColor(255, 0, 0);
        public static readonly MvxColor BlanchedAlmond = new MvxColor(255, 235, 205);
        public static readonly MvxColor Green = new MvxColor(0, 128, 0);
        public static readonly MvxColor Black = new MvxColor(0, 0, 0);
    }
}

namespace MvvmCross.Plugins.Color
{
    /// <summary>Gives the colour for the bound value; the platform binding paints with it.</summary>
    public abstract class MvxColorValueConverter : MvxValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Convert(value, parameter, culture);
        }

        protected abstract MvxColor Convert(object value, object parameter, CultureInfo culture);
    }
}
