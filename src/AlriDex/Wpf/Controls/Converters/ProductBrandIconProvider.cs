/*
 * Supplies the application's window icon in XAML and can also return it as a System.Drawing.Icon.
 * Used as a markup extension, it hands out one shared converter instance. When that converter
 * receives a Window, it assigns the default icon to it and returns that image. Icons load from
 * pack URIs inside the assembly that contains the component controls, so they resolve even when a
 * different application loads it.
 */
using AlriDex.Utilities;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media.Imaging;

namespace AlriDex.Wpf.Controls.Converters
{
    public class MainWindowIconProvider : MarkupExtension, IValueConverter
    {
        #region Properties

        /// <summary>
        /// Shared instance handed out by ProvideValue; it is created on first use and reused by
        /// every later XAML reference.
        /// </summary>
        private static MainWindowIconProvider? _converter;
        private readonly BitmapImage _default;
        private readonly BitmapImage _modelingAndDesign;
        private readonly BitmapImage _draftingAndDocumentation;
        private readonly BitmapImage _designDataAndExchange;
        private readonly BitmapImage _platforms;

        #endregion Properties

        #region Methods
        public MainWindowIconProvider()
        {
            _default = new BitmapImage(new Uri("pack://application:,,,/" + typeof(Components.SideImageWithTextLayout).Assembly.GetName().Name + ";component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute));
            _modelingAndDesign = new BitmapImage(new Uri("pack://application:,,,/" + typeof(Components.SideImageWithTextLayout).Assembly.GetName().Name + ";component/Resources/3d_modeling_icon16.ico", UriKind.RelativeOrAbsolute));
            _draftingAndDocumentation = new BitmapImage(new Uri("pack://application:,,,/" + typeof(Components.SideImageWithTextLayout).Assembly.GetName().Name + ";component/Resources/2d_drafting_icon16.ico", UriKind.RelativeOrAbsolute));
            _designDataAndExchange = new BitmapImage(new Uri("pack://application:,,,/" + typeof(Components.SideImageWithTextLayout).Assembly.GetName().Name + ";component/Resources/data_managament_icon16.ico", UriKind.RelativeOrAbsolute));
            _platforms = new BitmapImage(new Uri("pack://application:,,,/" + typeof(Components.SideImageWithTextLayout).Assembly.GetName().Name + ";component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute));
        }
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Returns the cached converter, constructing it only the first time.
            return _converter ?? (_converter = new MainWindowIconProvider());
        }

        /// <summary>
        /// The value argument only selects whether an icon is assigned: for a Window, window.Icon
        /// is set as a side effect. The default image is returned for any input.
        /// </summary>
        public object Convert(object value = null, Type targetType = null, object parameter = null, CultureInfo culture = null)
        {
            try
            {
                var result = _default;
                if (value is Window window)
                {
                    window.Icon = result;
                }
                return result;
            }
            catch (Exception) { }
            // Reached only when an exception was raised above; the input value is then passed
            // through unchanged.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public static System.Drawing.Icon GetIcon()
        {
            // Loads the default icon again and passes it to ImageUtils.ToIcon16 to produce a
            // System.Drawing.Icon.
            return ImageUtils.ToIcon16(new BitmapImage(new Uri("pack://application:,,,/" + typeof(Components.SideImageWithTextLayout).Assembly.GetName().Name + ";component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute)));
        }
        #endregion Methods
    }

    public enum ProductBrand
    {
        None,
        ModelingAndDesign,
        DraftingAndDocumentation,
        DesignDataAndExchange,
        Platforms
    }
}
