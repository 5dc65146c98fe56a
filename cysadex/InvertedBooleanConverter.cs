/*
 * Value converter that negates a bool in both binding directions; a null or non-bool value throws
 * on the cast.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace cysadex
{
    public class InvertedBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(bool)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(bool)value;
        }
    }
}
