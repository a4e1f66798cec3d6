/*
 * Provides one-way value converters for XAML bindings. Convert changes the bound text, and
 * ConvertBack always throws NotSupportedException.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Lorrotra.Utility
{
    /// <summary>
    /// Shows a bound string in capitals.
    /// </summary>
    public class CapitalizeStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Upper-casing uses the Greek ("el") culture. A null value stays null.
            return value?.ToString().ToUpper(new CultureInfo("el"));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Shows a bound string between quotation marks.
    /// </summary>
    public class QuoteStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value?.ToString();
            // Null or empty text is returned unchanged, so no empty «» appears. For example, "abc"
            // becomes «abc».
            return string.IsNullOrEmpty(text) ? text : "«" + text + "»";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
