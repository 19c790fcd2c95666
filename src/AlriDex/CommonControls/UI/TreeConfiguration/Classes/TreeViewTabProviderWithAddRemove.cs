using AlriDex.Wpf.Extensions.EventsHandlers.WeakAction;

namespace AlriDex.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab the user can copy or drop: the add and remove actions get the tab itself, and run only
    /// when their check, where one is given, allows it.
    /// </summary>
    public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase
    {
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        private readonly WeakFunc<bool> _canAddTab;
        private readonly WeakFunc<bool> _canRemoveTab;

        public TreeViewTabProviderWithAddRemove(
            WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
            WeakFunc<bool> canAddTab = null,
            WeakFunc<bool> canRemoveTab = null)
        {
            _addTabAction = addTabAction;
            _removeTabAction = removeTabAction;
            _canAddTab = canAddTab;
            _canRemoveTab = canRemoveTab;
        }

        public void AddTab()
        {
            if (_canAddTab == null || _canAddTab.Execute())
                _addTabAction?.Execute(this);
        }

        public void RemoveTab()
        {
            if (_canRemoveTab == null || _canRemoveTab.Execute())
                _removeTabAction?.Execute(this);
        }
    }
}
