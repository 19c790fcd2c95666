/*
 * Supplies the tab objects for the CNC branch of the part-configuration tree. Most classes are
 * fixed tabs: each sets a tag, a localized caption, an image base path and an image name, then
 * calls SetDefaultImages. SheathingTrimmingTreeNodeBuilder instead builds a tree node with one
 * add/remove tab per sheathing trimming config item. It creates those tabs through a shared
 * AddRemoveConfigurationTabBuilder and points their add and remove actions back at its own AddTab
 * and RemoveTab. Those two handlers keep the configuration list, the node's tab collection and the
 * main window's tab control in step. TreeConfigTabBuilder<T> is a generic fluent builder for any
 * image-changing tab type.
 */
using AlriDex.CommonControls.UI.TreeConfiguration;
using AlriDex.CommonControls.UI.TreeConfiguration.Classes;
using AlriDex.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using AlriDex.Revit.FramingExtensions4D.Classes;
using AlriDex.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using AlriDex.Revit.FramingExtensions4D.Classes.Utils;
using AlriDex.Wpf.Extensions.EventsHandlers.WeakAction;
using AlriDex.Wpf.Extensions.ObservableCollections;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

#pragma warning disable CS0618

namespace AlriDex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    /// <summary>
    /// Fluent builder for TreeViewTabProviderWithAddRemove. Each setter stores one value and
    /// returns the same instance. A reused builder therefore keeps earlier values, and a later
    /// chain that skips a setter inherits the value from the previous chain.
    /// </summary>
    public class AddRemoveConfigurationTabBuilder
    {
        #region Builder Chain
        /// <summary>
        /// Starts a chain with these defaults: a null tag, caption and data, no add or remove
        /// action, and the siding nailing picture as the inner image.
        /// </summary>
        public static AddRemoveConfigurationTabBuilder InitNew()
        {
            return new AddRemoveConfigurationTabBuilder();
        }

        public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
        {
            this._tagName = tagName;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
        {
            this._displayName = displayName;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
        {
            this._tabInnerImage = tabInnerImage;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetAddTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            this._addTabAction = action;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetRemoveTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            this._removeTabAction = action;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
        {
            this._dataContext = dataContext;
            return this;
        }
        #endregion

        #region Builder Fields
        private string _tagName = null;
        private string _displayName = null;
        /// <summary>
        /// No setter writes _tabOutterImageVisible or _groupBoxDisplayName, so every tab this
        /// builder produces gets false and null for them.
        /// </summary>
        private bool _tabOutterImageVisible = false;
        private string _groupBoxDisplayName = null;
        /// <summary>
        /// A complete pack URI to a single image file, unlike the base-path-plus-name pairs used by
        /// the image tabs below.
        /// </summary>
        private string _tabInnerImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\SidingNailing_Tab_2D.png";
        private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction = null;
        private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction = null;
        private object _dataContext;
        #endregion

        /// <summary>
        /// Passes the two actions to the constructor and copies the remaining fields into
        /// properties. The builder keeps its state, so two Build calls in a row give two tabs with
        /// identical settings sharing the same data object.
        /// </summary>
        public TreeViewTabProviderWithAddRemove Build()
        {
            return new TreeViewTabProviderWithAddRemove(this._addTabAction, this._removeTabAction)
            {
                TAG = this._tagName,
                DisplayName = this._displayName,
                TabInnerImage = this._tabInnerImage,
                TabOutterImageVisible = this._tabOutterImageVisible,
                GroupBoxDisplayName = this._groupBoxDisplayName,
                Data = this._dataContext
            };
        }
    }

    /// <summary>
    /// Nailing tab whose caption and group-box caption both come from the same localization key,
    /// with an empty default text.
    /// </summary>
    public class CncNailingTab : MouseMoveChangeImageTabBase
    {
        public CncNailingTab()
        {
            TAG = "CncNailingTab";

            DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");
            GroupBoxDisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");
            BaseImagePath = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            // SetDefaultImages is called only after BaseImagePath and BaseImageName are assigned,
            // the same order TreeConfigTabBuilder.Build keeps.
            SetDefaultImages();
        }
    }

    public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// The caller supplies the localization codes and their default texts, so one tab type can
        /// appear under different captions.
        /// </summary>
        public InteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            TAG = "InteriorSheatingNailingTab";

            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
            BaseImagePath = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {

        }
    }

    /// <summary>
    /// Built the same way as InteriorSheatingNailingTab; only the TAG differs.
    /// </summary>
    public class ExteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        public ExteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            TAG = "ExteriorSheatingNailingTab";
            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode,displayNameDefault);
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
            BaseImagePath = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {

        }
    }
    
    /// <summary>
    /// Element identification tab using the CNC_Mark_Tab images. It sets no group-box caption.
    /// </summary>
    public class ElementIdNameConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementIdNameConfigTab()
        {
            TAG = "ElementIdNameConfigTab";

            DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
            BaseImagePath = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Mark_Tab";
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }

    /// <summary>
    /// Sets the same TAG, caption and images as ElementIdNameConfigTab. Its RefreshTabImages takes
    /// AdvancedConfigVM rather than SheathingConfigurationVM.
    /// </summary>
    public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementNamingConfigTab()
        {
            TAG = "ElementIdNameConfigTab";

            DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
            BaseImagePath = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Mark_Tab";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {

        }
    }

    public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
    {
        public MembraneNailingConfigTab()
        {
            TAG = "MembraneNailingConfigTab";

            DisplayName = FramingLocalizationUtils.GetString("globalCaptionMembraneNailing", "Membrane Nailing");
            BaseImagePath = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "MembraneNailing_Tab";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {

        }
    }
    
    public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
    {
        public NailersMarkingConfigTabProvider()
        {
            TAG = "NailersMarkingConfigTab";

            DisplayName = FramingLocalizationUtils.GetString("globalCaptionNailersMarking", "Position Marking");
            BaseImagePath = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "NailersMarking_Tab";
            SetDefaultImages();
        }


        public void RefreshTabImages(AdvancedConfigVM settings)
        {

        }
    }

    public class PadsNailingConfigTab : MouseMoveChangeImageTabBase
    {
        public PadsNailingConfigTab()
        {
            TAG = "PadsNailingConfigTab";
            BaseImagePath = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionPadsConfigTab", "Pads");
            BaseImageName = "PadsNailing_Tab";
            SetDefaultImages();
        }


        public void RefreshTabImages(AdvancedConfigVM settings)
        {

        }
    }

    public class RotatedPlatesNailingConfigTab : MouseMoveChangeImageTabBase
    {
        public RotatedPlatesNailingConfigTab()
        {
            TAG = "RotatedPlatesNailingConfigTab";
            BaseImagePath = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionRotatedPlatesConfigTab", "Rotated Plates");
            BaseImageName = "RotatedPlatesNailing_Tab";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {

        }
    }

    /// <summary>
    /// Derives from TreeViewTabProviderBase rather than MouseMoveChangeImageTabBase, so only the
    /// tag and the two localized captions are set and no images are assigned.
    /// </summary>
    public class SheathingNestingConfigTab : TreeViewTabProviderBase
    {
        public SheathingNestingConfigTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            TAG = "SheathingNestingTab";

            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
        }
    }

    /// <summary>
    /// Builds the Sheathing Trimming tree node. Set the main window through
    /// ForTreeConfigMainWindow, then the visibility settings, image base path, configuration and
    /// tab builder, then call Provide. Each tab keeps AddTab and RemoveTab of this instance through
    /// weak actions.
    /// </summary>
    public class SheathingTrimmingTreeNodeBuilder
    {
        private TreeConfigMainWindow _mainView;
        private SheathingTrimmingConfiguration _config;
        /// <summary>
        /// A single builder instance is reused for every tab this class creates, both in Provide
        /// and in AddTab.
        /// </summary>
        private AddRemoveConfigurationTabBuilder _tabBuilder;
        private string _treeImagesBasePath;
        /// <summary>
        /// Static, so calling UsingVisibilitySettings on any instance changes the value that every
        /// instance's later Provide call assigns to its node.
        /// </summary>
        static private AdvancedExportSettingsVisibility _visibilitySettings = null;

        private SheathingTrimmingTreeNodeBuilder(TreeConfigMainWindow mainView)
        {
            this._mainView = mainView;
        }

        /// <summary>
        /// The only way to create an instance, because the constructor is private.
        /// </summary>
        static public SheathingTrimmingTreeNodeBuilder ForTreeConfigMainWindow(TreeConfigMainWindow mainView)
        {
            return new SheathingTrimmingTreeNodeBuilder(mainView);
        }

        public SheathingTrimmingTreeNodeBuilder UsingVisibilitySettings(AdvancedExportSettingsVisibility settings)
        {
            _visibilitySettings = settings;
            return this;
        }

        /// <summary>
        /// Provide joins this path directly to the file name. It must end with a separator: "img/"
        /// gives "img/OpeningTrimmingTree.png", while "img" gives "imgOpeningTrimmingTree.png".
        /// </summary>
        public SheathingTrimmingTreeNodeBuilder SetTabImageBasePath(string treeImagesBasePath)
        {
            this._treeImagesBasePath = treeImagesBasePath;
            return this;
        }

        public SheathingTrimmingTreeNodeBuilder ForConfiguration(SheathingTrimmingConfiguration configuration)
        {
            this._config = configuration;
            return this;
        }

        public SheathingTrimmingTreeNodeBuilder UsingTabBuilder(AddRemoveConfigurationTabBuilder tabBuilder)
        {
            this._tabBuilder = tabBuilder;
            return this;
        }

        /// <summary>
        /// ForConfiguration and UsingTabBuilder must be called first, because _config.ConfigItems
        /// and _tabBuilder are used without null checks. Creates one tab per config item in list
        /// order; an empty list yields a node with no tabs.
        /// </summary>
        public TreeViewNodeProvider Provide()
        {
            TreeViewNodeProvider result = new TreeViewNodeProvider(Ac.Mui.Localization.GetString("globalCaptionSheetingTrimmingConfig", "Sheathing Trimming"), new ObservableCollectionEx<ITreeViewTabProvider>(), "SheetingTrimmingConfig");
            result.VisibilitySettings = _visibilitySettings;
            result.ImageResourceName = _treeImagesBasePath + "OpeningTrimmingTree.png";
            // The node's Data refers to the node itself.
            result.Data = result;

            foreach (var configItem in _config.ConfigItems)
            {
                result.TabsProvider.Add(CreateTab(configItem));
            }
            return result;
        }

        /// <summary>
        /// Overwrites the actions, tag, caption, inner image and data on the shared builder before
        /// every Build, so none of the previous tab's settable values carry over.
        /// </summary>
        private ITreeViewTabProvider CreateTab(SheetingTrimmingConfig configItem)
        {
            // Both actions call this instance's AddTab and RemoveTab, so adding or removing from
            // any tab acts on this builder's _config.
            return _tabBuilder.SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(AddTab, true))
                              .SetRemoveTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(RemoveTab, true))
                              .SetTagName("SheetingTrimmingConfigTab")
                              .SetDisplayName(FramingLocalizationUtils.GetString("globalCaptionSheetingTrimming", "Sheathing Trimming"))
                              .SetTabInnerImage("pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\SheathingTrimming_Tab_2D.png")
                              .SetDataContext(configItem)
                              .Build();
        }

        /// <summary>
        /// Adds a copy of the given tab's configuration as a new tab, up to 10 config items. The
        /// main window's NodeData must be a TreeViewNodeProvider. Any exception is swallowed, and
        /// steps that already ran stay in effect.
        /// </summary>
        public void AddTab(TreeViewTabProviderWithAddRemove tabsProvider)
        {
            try
            {
                //NOTE: max - 10 items
                if (_config.ConfigItems.Count == 10) { return; }

                var nodeProvider = _mainView.NodeData as TreeViewNodeProvider;
                if (nodeProvider is null) { return; }

                // The new item starts as a clone of the tab's own configuration, not as a blank
                // one; a null clone stops the add.
                var newConfig = (tabsProvider.Data as SheetingTrimmingConfig).CloneXML();
                if (newConfig is null) { return; }

                // A fresh Uid keeps the copy distinguishable from the item it was cloned from.
                newConfig.Uid = Guid.NewGuid().ToString();
                newConfig.ValidForLayers.InverseUtilizedLayers();

                // The config item is added before the tab is created, so the new tab's Data is the
                // same object held in _config.ConfigItems, which RemoveTab later removes by
                // reference.
                _config.ConfigItems.Add(newConfig);
                var newTab = CreateTab(newConfig);
                nodeProvider.TabsProvider.Add(newTab);
                // Rebinds the tab control to the node's collection first, so the new tab is among
                // its items when it is selected.
                _mainView.tc.ItemsSource = nodeProvider.TabsProvider;
                _mainView.tc.SelectedItem = newTab;
            }
            catch { }
        }


        /// <summary>
        /// Removes a tab and its config item but keeps at least one: with a single item, nothing
        /// changes. Any exception is swallowed.
        /// </summary>
        public void RemoveTab(TreeViewTabProviderWithAddRemove tabsProvider)
        {
            try
            {
                if (_config.ConfigItems.Count == 1) { return; }
                var nodeProvider = _mainView.NodeData as TreeViewNodeProvider;
                if (nodeProvider is null) { return; }
                // The config item is removed before the tab is looked up, so it leaves _config
                // even if the tab is not found in the node's collection.
                _config.ConfigItems.Remove(tabsProvider.Data as SheetingTrimmingConfig);

                // The index is read before removal, and selection moves to the previous tab.
                // Removing index 3 selects 2; removing index 0 selects 0, which is now the tab
                // that followed. A tab not in the collection gives -1, which clears the selection.
                var index = nodeProvider.TabsProvider.IndexOf(tabsProvider);
                nodeProvider.TabsProvider.Remove(tabsProvider);
                _mainView.tc.ItemsSource = nodeProvider.TabsProvider;
                _mainView.tc.SelectedIndex = index > 0 ? index - 1 : index;
            }
            catch { }
        }
    }

    public class SidingTrimmingConfigTab : MouseMoveChangeImageTabBase
    {
        public SidingTrimmingConfigTab()
        {
            TAG = "SidingTrimmingConfigTab";

            DisplayName = FramingLocalizationUtils.GetString("globalCaptionSidingTrimming", "Siding Trimming");
            BaseImagePath = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "SidingTrimming_Tab";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {

        }
    }

    /// <summary>
    /// Generic fluent builder that creates T and then overwrites its tag, caption, image path and
    /// name, outer-image flag and group-box caption with the builder's values. Unset values are
    /// written as null or false.
    /// </summary>
    public class TreeConfigTabBuilder<T> where T : MouseMoveChangeImageTabBase
    {        
        public TreeConfigTabBuilder()
        {
            
        }

        string _tagName = null;
        public TreeConfigTabBuilder<T> SetTagName(string tagName)
        {
            this._tagName = tagName;
            return this;
        }
        string _displayName = null;
        public TreeConfigTabBuilder<T> SetDisplayName(string displayName)
        {
            this._displayName = displayName;
            return this;
        }

        /// <summary>
        /// The defaults point at the CNC image folder and the CNC_Mark_Tab images, so a chain that
        /// never sets them gets those images.
        /// </summary>
        string _baseImagePath = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
        public TreeConfigTabBuilder<T> SetBaseImagePath(string baseImagePath)
        {
            this._baseImagePath = baseImagePath;
            return this;
        }

        string _baseImageName = "CNC_Mark_Tab";
        public TreeConfigTabBuilder<T> SetBaseImageName(string baseImageName)
        {
            this._baseImageName = baseImageName;
            return this;
        }
        bool _tabOutterImageVisible = false;
        public TreeConfigTabBuilder<T> SetTabOutterImageVisible(bool tabOutterImageVisible)
        {
            this._tabOutterImageVisible = tabOutterImageVisible;
            return this;
        }
        string _groupBoxDisplayName = null;
        public TreeConfigTabBuilder<T> SetGroupBoxDisplayName(string groupBoxDisplayName)
        {
            this._groupBoxDisplayName = groupBoxDisplayName;
            return this;
        }
        object _dataContext;
        public TreeConfigTabBuilder<T> SetDataContext(object dataContext)
        {
            this._dataContext = dataContext;
            return this;
        }

        public T Build()
        {
            // Without a new() constraint, a T lacking a public parameterless constructor fails
            // only at run time, with MissingMethodException. T's own constructor runs first, and
            // the builder values below then replace whatever it set.
            var result = Activator.CreateInstance<T>();
            result.TAG = this._tagName;
            result.DisplayName = this._displayName;
            result.BaseImagePath = this._baseImagePath;
            result.BaseImageName = this._baseImageName;
            result.TabOutterImageVisible = this._tabOutterImageVisible;
            result.GroupBoxDisplayName = this._groupBoxDisplayName;
            // Called again after the path and name are replaced, so the images follow the
            // builder's values rather than those set in T's constructor.
            result.SetDefaultImages();
            // Data is replaced only when a data context was given, so a T that sets its own Data
            // keeps it.
            if (this._dataContext != null)
            {
                result.Data = this._dataContext;
            }
            return result;
        }
    }
}
