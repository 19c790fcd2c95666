/*
 * Hosts a XAML-defined layout of an image beside text and exposes its settings as dependency
 * properties, so a parent view can set or bind them. The settings are an image and its size, a
 * caption, a notification flag with its tooltip, a second caption with its own visibility, and
 * separate visibility values for a vertical and a horizontal menu arrangement. The class adds no
 * logic of its own: each CLR property only reads or writes its registered dependency property. The
 * XAML reads the values back through bindings.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

namespace AlriDex.Wpf.Controls.Components
{
    public partial class SideImageWithTextLayout : UserControl
    {
        public SideImageWithTextLayout()
        {
            // Builds the element tree declared in the companion XAML; the generated named elements
            // are only usable after this call.
            InitializeComponent();
        }

        public ImageSource ImageSource
        {
            // Uses an "as" cast, so an unset value or one that is not an ImageSource yields null
            // instead of throwing.
            get => GetValue(ImageSourceProperty) as ImageSource;
            set => SetValue(ImageSourceProperty, value);
        }

        /// <summary>
        /// Defaults to 48.0 through its metadata, so an unset control shows a 48 by 48 image.
        /// </summary>
        public double ImageWidth
        {
            get => (double)GetValue(ImageWidthProperty);
            set => SetValue(ImageWidthProperty, value);
        }

        public double ImageHeight
        {
            get => (double)GetValue(ImageHeightProperty);
            set => SetValue(ImageHeightProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public bool ShowNotification
        {
            get => (bool)GetValue(ShowNotificationProperty);
            set => SetValue(ShowNotificationProperty, value);
        }

        public string NotificationToolTipText
        {
            get => (string)GetValue(NotificationToolTipTextProperty);
            set => SetValue(NotificationToolTipTextProperty, value);
        }

        public string TextObsolete
        {
            get => (string)GetValue(TextObsoleteProperty);
            set => SetValue(TextObsoleteProperty, value);
        }

        public Visibility ObsoleteTextVisibility
        {
            get => (Visibility)GetValue(ObsoleteTextVisibilityProperty);
            set => SetValue(ObsoleteTextVisibilityProperty, value);
        }

        public Visibility VisibilityVerticalMenu
        {
            get => (Visibility)GetValue(VisibilityVerticalMenuProperty);
            set => SetValue(VisibilityVerticalMenuProperty, value);
        }

        public Visibility VisibilityHorizontalMenu
        {
            get => (Visibility)GetValue(VisibilityHorizontalMenuProperty);
            set => SetValue(VisibilityHorizontalMenuProperty, value);
        }

        /// <summary>
        /// Bindings and styles call SetValue directly and skip these CLR wrappers, so any logic
        /// placed in a wrapper's setter would not run for them. The registered name must also match
        /// the wrapper's name for XAML to resolve it.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(SideImageWithTextLayout), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty ShowNotificationProperty =
            DependencyProperty.Register("ShowNotification", typeof(bool), typeof(SideImageWithTextLayout), new PropertyMetadata(false));

        public static readonly DependencyProperty NotificationToolTipTextProperty =
            DependencyProperty.Register("NotificationToolTipText", typeof(string), typeof(SideImageWithTextLayout), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty TextObsoleteProperty =
            DependencyProperty.Register("TextObsolete", typeof(string), typeof(SideImageWithTextLayout), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty ImageSourceProperty =
            DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(SideImageWithTextLayout), new PropertyMetadata(null));

        /// <summary>
        /// The default must be a double literal; registering 48 would box an int, and WPF rejects a
        /// default whose type differs from the property type.
        /// </summary>
        public static readonly DependencyProperty ImageWidthProperty =
            DependencyProperty.Register("ImageWidth", typeof(double), typeof(SideImageWithTextLayout), new PropertyMetadata(48.0));

        public static readonly DependencyProperty ImageHeightProperty =
            DependencyProperty.Register("ImageHeight", typeof(double), typeof(SideImageWithTextLayout), new PropertyMetadata(48.0));

        public static readonly DependencyProperty ObsoleteTextVisibilityProperty =
            DependencyProperty.Register("ObsoleteTextVisibility", typeof(Visibility), typeof(SideImageWithTextLayout), new PropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// By default the horizontal menu is visible and the vertical one is collapsed, so a parent
        /// switches layouts by flipping both values.
        /// </summary>
        public static readonly DependencyProperty VisibilityVerticalMenuProperty =
            DependencyProperty.Register("VisibilityVerticalMenu", typeof(Visibility), typeof(SideImageWithTextLayout), new PropertyMetadata(Visibility.Collapsed));

        public static readonly DependencyProperty VisibilityHorizontalMenuProperty =
            DependencyProperty.Register("VisibilityHorizontalMenu", typeof(Visibility), typeof(SideImageWithTextLayout), new PropertyMetadata(Visibility.Visible));
    }
}
