/*
 * Identity value converter that can be used inline in XAML as a markup extension.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace AlriDex.Wpf.Controls.Converters
{
    public class TooltipConverter : MarkupExtension, IValueConverter
    {
        public TooltipConverter()
        {

        }
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns the bound value untouched, so a binding gets the source value unchanged.
            return value;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) 
        { 
            throw new NotImplementedException(); 
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Returns itself, so each XAML usage creates and uses its own instance.
            return this;
        }
    }
}
