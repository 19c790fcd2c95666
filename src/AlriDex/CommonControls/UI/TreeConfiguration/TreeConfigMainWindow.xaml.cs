using System.Windows;
using AlriDex.CommonControls.UI.TreeConfiguration.Classes;

namespace AlriDex.CommonControls.UI.TreeConfiguration
{
    /// <summary>
    /// The settings tree window: the DataContext's TreeNodes on the left, the selected node's tabs
    /// in <c>tc</c>, with add and remove buttons on the tabs that can be copied or dropped.
    /// </summary>
    public partial class TreeConfigMainWindow : Window
    {
        public TreeConfigMainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The node whose tabs are shown.
        /// </summary>
        public object NodeData { get; set; }

        private void OnSelectedNodeChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            NodeData = e.NewValue;
            tc.ItemsSource = (e.NewValue as TreeViewNodeProvider)?.TabsProvider;
            tc.SelectedIndex = 0;
        }

        private void OnTabButtonsLoaded(object sender, RoutedEventArgs e)
        {
            var buttons = (FrameworkElement)sender;
            buttons.Visibility = buttons.DataContext is TreeViewTabProviderWithAddRemove ? Visibility.Visible : Visibility.Collapsed;
        }

        private void OnAddTab(object sender, RoutedEventArgs e) =>
            ((sender as FrameworkElement)?.DataContext as TreeViewTabProviderWithAddRemove)?.AddTab();

        private void OnRemoveTab(object sender, RoutedEventArgs e) =>
            ((sender as FrameworkElement)?.DataContext as TreeViewTabProviderWithAddRemove)?.RemoveTab();
    }
}
