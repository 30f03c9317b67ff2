/*
 * WPF value converter that flips a Boolean in both binding directions; any other value, or any
 * target type besides Boolean, passes through unchanged.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace Calrelio.Companion.Gui.Views.Converters
{
    public class NegativeBoolean : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A bool? target type is not typeof(Boolean), so such bindings get the value
            // uninverted.
            if (targetType == typeof(Boolean) && value is Boolean)
                return !(Boolean)value;
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType == typeof(Boolean) && value is Boolean)
                return !(Boolean)value;
            return value;
        }

        #endregion
    }
}
