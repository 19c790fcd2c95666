/*
 * Declares a bordered toggle checkbox user control with bindable Text and IsChecked properties;
 * the XAML supplies the visuals.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace AlriDex.Wpf.Controls.Components
{
    public partial class ToggleCheckboxWithBorder : UserControl
    {
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(ToggleCheckboxWithBorder), new PropertyMetadata(string.Empty));

        /// <summary>
        /// AffectsRender makes every change of IsChecked invalidate rendering, so the checked look
        /// is redrawn without a separate layout pass.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.Register("IsChecked", typeof(bool), typeof(ToggleCheckboxWithBorder), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public bool IsChecked
        {
            get => (bool)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }

        public ToggleCheckboxWithBorder()
        {
            InitializeComponent();
        }
    }
}
