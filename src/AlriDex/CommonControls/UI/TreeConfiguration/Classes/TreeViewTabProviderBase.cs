/*
 * Backs each tab property with a field and announces every set through PropertyChanged, even when
 * the value is unchanged, because Set compares nothing.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using AlriDex.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

namespace AlriDex.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab of a settings tree node; every change is announced, so a shown tab follows its images.
    /// </summary>
    public class TreeViewTabProviderBase : ITreeViewTabProvider, INotifyPropertyChanged
    {
        private string _tag;
        private string _displayName;
        private string _groupBoxDisplayName;
        private string _tabInnerImage;
        private string _tabOutterImage;
        /// <summary>
        /// Starts true, so the outer image shows unless a caller turns it off.
        /// </summary>
        private bool _tabOutterImageVisible = true;
        private object _data;

        public string TAG { get => _tag; set => Set(ref _tag, value); }
        public string DisplayName { get => _displayName; set => Set(ref _displayName, value); }
        public string GroupBoxDisplayName { get => _groupBoxDisplayName; set => Set(ref _groupBoxDisplayName, value); }
        public string TabInnerImage { get => _tabInnerImage; set => Set(ref _tabInnerImage, value); }
        public string TabOutterImage { get => _tabOutterImage; set => Set(ref _tabOutterImage, value); }
        public bool TabOutterImageVisible { get => _tabOutterImageVisible; set => Set(ref _tabOutterImageVisible, value); }
        public object Data { get => _data; set => Set(ref _data, value); }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so each setter raises the event
        /// for itself without naming it.
        /// </summary>
        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            // Raised after the field is written, so handlers read the new value; with no
            // subscribers nothing happens.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
