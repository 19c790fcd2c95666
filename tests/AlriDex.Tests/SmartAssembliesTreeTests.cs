/*
 * Builds the smart assemblies settings tree from one SmartAssembliesSettingsVM and checks that tab
 * images follow the settings. Changing a rule, join option, side, priority or note option on the
 * shared settings object changes the image path a tab reports the next time it is read. Tabs are
 * found by tag across all nodes.
 */
using System.Linq;
using AlriDex.CommonControls.UI.TreeConfiguration.Classes;
using AlriDex.Revit.FramingExtensions4D;
using AlriDex.Revit.FramingExtensions4D.Forms;
using AlriDex.Revit.FramingExtensions4D.Forms.SmartAssemblies;
using AlriDex.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using AlriDex.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using Xunit;

namespace AlriDex.Tests
{
    public class SmartAssembliesTreeTests
    {
        /// <summary>
        /// Relative prefix for inner tab images; the priority outer images use the pack URI prefix
        /// below instead.
        /// </summary>
        private const string Tabs = @"..\Resources\Images\SM\Tabs\";
        private const string TabSide = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\";

        private readonly SmartAssembliesSettingsVM _settings = new SmartAssembliesSettingsVM();
        private readonly SmartAssembliesTreeWindowVM _tree;

        /// <summary>
        /// The tree view model is given the settings object, so later changes to _settings show up
        /// in the tabs' images.
        /// </summary>
        public SmartAssembliesTreeTests() => _tree = new SmartAssembliesTreeWindowVM(_settings);

        /// <summary>
        /// Single throws if no tab or more than one tab across all nodes carries the tag, so each
        /// tag used here must be unique.
        /// </summary>
        private TreeViewTabProviderBase Tab(string tag) =>
            _tree.TreeNodes.SelectMany(node => node.TabsProvider).OfType<TreeViewTabProviderBase>().Single(tab => tab.TAG == tag);

        private DimensionSideAndJoinBetweenItem Side(DimensionElementsInViewPosition position) =>
            _settings.MainElementPriorities.Priorities.Single(item => item.Position == position);

        [Fact]
        public void Tree_HasFourNodes_WithImagesForTheInitialSettings()
        {
            // Two of the nodes carry the tag DimPriority.
            Assert.Equal(new[] { "MainElementGeometry", "SmartDimensions", "DimPriority", "DimPriority" }, _tree.TreeNodes.Select(node => node.TAG));
            Assert.Equal(6, _tree.TreeNodes[0].TabsProvider.Count);
            Assert.Equal(Tabs + "CommonDimensioning.png", Tab("CommonDimensioningInView").TabInnerImage);
            Assert.Equal(Tabs + "OpeningsDC.png", Tab("Openings").TabInnerImage);
            Assert.Equal(Tabs + "NotePositioning.png", Tab("NotesPositioning").TabInnerImage);
            Assert.Equal(TabSide + "DimensionPrioritySide.png", Tab("DimensioningPriority").TabOutterImage);
            Assert.Equal("Smart Dimensions", Tab("SmartDimensioningTabTemplate").DisplayName);
        }

        [Fact]
        public void TabImages_FollowRuleAndJoinSettings()
        {
            // TopView gives TL images. With standard and mixed joins on, the standard cuts image
            // ends in JALL, and with openings joined in one line and a threshold of 4, the
            // openings image ends in JDC.
            _settings.PositioningRule = DimensionPositioningRules.TopView;
            _settings.JoinStandartCuts = true;
            _settings.JoinStandartAndNonStandartCuts = true;
            _settings.JoinOpeningsInOneLine = true;
            _settings.CutIsOpeningIfBiggerThen = 4;
            Assert.Equal(Tabs + "DimensioningRulesTL.png", Tab("DimensioningRules").TabInnerImage);
            Assert.Equal(Tabs + "StandartCutsTLJALL.png", Tab("StandartCuts").TabInnerImage);
            Assert.Equal(Tabs + "OpeningsTLJDC.png", Tab("Openings").TabInnerImage);

            // NoRule drops TL from the names. With only non-standard joins on, both cut tabs show
            // NSJ, and raising the threshold to 5 turns the openings suffix from DC to DO.
            _settings.PositioningRule = DimensionPositioningRules.NoRule;
            _settings.JoinNonStandartCuts = true;
            _settings.JoinStandartAndNonStandartCuts = false;
            _settings.CutIsOpeningIfBiggerThen = 5;
            Assert.Equal(Tabs + "NonStandartCutsNSJ.png", Tab("NonStandartCuts").TabInnerImage);
            Assert.Equal(Tabs + "StandartCutsNSJ.png", Tab("StandartCuts").TabInnerImage);
            Assert.Equal(Tabs + "OpeningsNSJDO.png", Tab("Openings").TabInnerImage);
        }

        [Fact]
        public void TabImages_FollowSidesSplitPriorityAndNotes()
        {
            // Turning on the Front and Back sides adds FB to the common dimensioning image.
            Side(DimensionElementsInViewPosition.Front).CreateDimensions = true;
            Side(DimensionElementsInViewPosition.Back).CreateDimensions = true;
            _settings.MainElementSplitOnEquality.SplitDimensionsOnEquality = true;
            Assert.Equal(Tabs + "CommonDimensioningFB.png", Tab("CommonDimensioningInView").TabInnerImage);
            Assert.Equal(Tabs + "JointDimensionsJ.png", Tab("MESlitOnEquality").TabInnerImage);

            PriorityItemOnOff<DimensionableItemType> Priority(DimensionableItemType type) =>
                _settings.DimensionPriorities.Priority.Single(item => item.Item == type);
            // Selecting Rebar gives the RB outer image; with Openings selected as well, the image
            // becomes OO.
            Priority(DimensionableItemType.Rebar).IsSelected = true;
            Assert.Equal(TabSide + "DimensionPrioritySideRB.png", Tab("DimensioningPriority").TabOutterImage);
            Priority(DimensionableItemType.Openings).IsSelected = true;
            Assert.Equal(TabSide + "DimensionPrioritySideOO.png", Tab("DimensioningPriority").TabOutterImage);

            var notes = _settings.DimensionPriorities.NotePositioningSettings;
            // Top and left underlines with joined corners give the C image while underlines are
            // off; turning PutNoteUnderlines on adds TL.
            notes.NoteUnderlineTop = true;
            notes.NoteUnderlineLeft = true;
            notes.JoinDimensionCorners = true;
            Assert.Equal(Tabs + "NotePositioningC.png", Tab("NotesPositioning").TabInnerImage);
            notes.PutNoteUnderlines = true;
            Assert.Equal(Tabs + "NotePositioningTLC.png", Tab("NotesPositioning").TabInnerImage);
        }

        [Fact]
        public void MainElementVisibility_LocksFrontOnWhileSideOrBackIsOn()
        {
            // With Side off and Back still off, Front is not locked and can be switched off.
            var visibility = _settings.VisibilityMainElement;
            visibility.Side = false;
            Assert.False(visibility.IsMainGeometryFrontReadOnly);
            visibility.Front = false;
            Assert.False(visibility.Front);

            // Turning Back on forces Front on and locks it.
            visibility.Back = true;
            Assert.True(visibility.Front);
            Assert.True(visibility.IsMainGeometryFrontReadOnly);

            // Turning Back off unlocks Front but leaves it on.
            visibility.Back = false;
            Assert.False(visibility.IsMainGeometryFrontReadOnly);
            Assert.True(visibility.Front);
        }
    }
}
