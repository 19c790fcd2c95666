using System.Collections.ObjectModel;

namespace AlriDex.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// The view model of a settings tree window: the nodes a derived window model builds for its
    /// settings.
    /// </summary>
    public class TreeWindowVM
    {
        public TreeWindowVM(object settings)
        {
        }

        public ObservableCollection<TreeViewNodeProvider> TreeNodes { get; } = new ObservableCollection<TreeViewNodeProvider>();
    }
}
