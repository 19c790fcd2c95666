/*
 * Holds one settings tree node: the name, tag and tabs set by the constructor, plus image,
 * visibility and data values that can be set later. When the node is selected, the settings window
 * shows TabsProvider in its tab control and selects the first tab.
 */
using AlriDex.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using AlriDex.Wpf.Extensions.ObservableCollections;

namespace AlriDex.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// One node of a settings tree and the tabs shown when it is selected.
    /// </summary>
    public class TreeViewNodeProvider
    {
        public TreeViewNodeProvider(string name, ObservableCollectionEx<ITreeViewTabProvider> tabsProvider, string tag)
        {
            Name = name;
            TabsProvider = tabsProvider;
            TAG = tag;
        }

        public string Name { get; set; }
        public string TAG { get; set; }
        /// <summary>
        /// Get-only, so the window always shows the collection passed in; change its items, not the
        /// reference.
        /// </summary>
        public ObservableCollectionEx<ITreeViewTabProvider> TabsProvider { get; }
        public string ImageResourceName { get; set; }
        public object VisibilitySettings { get; set; }
        public object Data { get; set; }
    }
}
