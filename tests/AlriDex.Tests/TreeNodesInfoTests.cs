/*
 * Tests how TreeNodesInfoVM builds the framing settings tree: captions, icon paths, preview image
 * names and visibility for wall, floor and roof hosts, for wood and steel, and for log, siding,
 * batten and nailer configurations. Several results depend on the static GLOBAL_STATE and
 * GLOBAL_SETTINGS flags, which some tests set before building a tree. Dispose puts those flags
 * back after each test. The remaining tests check GetPreviewImage's name building, SetTo's copying
 * onto tabs matched by TAG, and SetTabNames's renaming of rules.
 */
using System;
using System.Collections.Generic;
using AlriDex.Revit.FramingExtensions4D;
using AlriDex.Revit.FramingExtensions4D.Classes.DataClasses;
using AlriDex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using AlriDex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using AlriDex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using AlriDex.Revit.FramingExtensions4D.Forms;
using AlriDex.Revit.FramingExtensions4D.Forms.RP;
using AlriDex.Wpf.Extensions.ObservableCollections;
using Autodesk.Revit.DB.Structure;
using Xunit;

namespace AlriDex.Tests
{
    public class TreeNodesInfoTests : IDisposable
    {
        /// <summary>
        /// Prefix of every expected ResourceImage. Expected paths are this prefix plus a folder and
        /// file joined with backslashes, and the equality checks are exact.
        /// </summary>
        private const string Tree = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\";

        /// <summary>
        /// xUnit creates a new instance for each test and disposes it afterwards, so the flags that
        /// a test changes never reach the next test. Each test can therefore assume a wall host,
        /// the concrete tool off and a closed tree.
        /// </summary>
        public void Dispose()
        {
            GLOBAL_STATE.FrameHost = FrameHostType.WallFrame;
            GLOBAL_STATE.ConcreteTool = false;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
        }

        [Fact]
        public void FloorAndRoofTrees_TakeTheirTemplates()
        {
            var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame);
            // With no material argument, the constructor yields the Wood configuration.
            Assert.Equal((FrameHostType.FloorFrame, Config.ConfigurationType.Wood), (floor.Ft, floor.Ct));
            Assert.Equal("Wall Framing", floor.WallFraming.DisplayName);
            Assert.Equal(("FloorWallFrame", "FloorOpeningFrame", "Bridging", "Bracing"),
                (floor.CommonSettings.PreviewResourceImage, floor.OpeningFraming.PreviewResourceImage, floor.Nogging2.PreviewResourceImage, floor.Brace.PreviewResourceImage));
            // On a floor the window node stays visible, but the door and L-connection nodes are
            // hidden.
            Assert.Equal((true, false, false), (floor.WindowFraming.IsVisible, floor.DoorFraming.IsVisible, floor.LConnection.IsVisible));
            Assert.Equal("Details on Studs", floor.DetailsOnStud.DisplayName);
            // On a floor, the Nogging2 icon comes from the FloorFrame folder rather than the tree
            // root.
            Assert.Equal(Tree + "FloorFrame\\ContinuousNoging.png", floor.Nogging2.ResourceImage);

            // Set before the roof tree is built, so that the roof captions are used.
            GLOBAL_STATE.FrameHost = FrameHostType.RoofFrame;
            var roof = new TreeNodesInfoVM(FrameHostType.RoofFrame, StructuralMaterialType.Steel);
            Assert.Equal("Studs, Top and Bottom Plates", roof.WallFraming.DisplayName);
            Assert.Equal(("RoofWallFrame", "RoofOpeningFrame"), (roof.CommonSettings.PreviewResourceImage, roof.OpeningFraming.PreviewResourceImage));
            // Steel's bridging icon gives way to the host folder's nogging icon on a roof.
            Assert.Equal(Tree + "RoofFrame\\Noging.png", roof.Nogging.ResourceImage);

            GLOBAL_STATE.FrameHost = FrameHostType.FloorFrame;
            Assert.Equal("Floor Framing", new TreeNodesInfoVM(FrameHostType.FloorFrame).WallFraming.DisplayName);
        }

        [Fact]
        public void SteelWallTree_ShowsBridging()
        {
            // On a wall, steel gives both nogging nodes the root Bridging icon and the "Bridging"
            // preview.
            var wall = new TreeNodesInfoVM(FrameHostType.WallFrame, StructuralMaterialType.Steel);

            Assert.Equal(Tree + "Bridging.png", wall.Nogging.ResourceImage);
            Assert.Equal(Tree + "Bridging.png", wall.Nogging2.ResourceImage);
            Assert.Equal(("Bridging", "Bridging"), (wall.Nogging.PreviewResourceImage, wall.Nogging2.PreviewResourceImage));
        }

        [Fact]
        public void LogAndSidingTrees()
        {
            // The log tree reports WoodLog. Brace and ridge are hidden, while the V and F
            // connections are shown.
            var log = TreeNodesInfoVM.GetLogInfo(FrameHostType.FloorFrame);
            Assert.Equal(Config.ConfigurationType.WoodLog, log.Ct);
            Assert.Equal((false, false, true, true), (log.Brace.IsVisible, log.Ridge.IsVisible, log.VConnection.IsVisible, log.FConnection.IsVisible));
            Assert.Equal(("Wood Log", "LogWallFraming_Bottom_Plate_Cut"), (log.Nogging.DisplayName, log.DoorFraming.PreviewResourceImage));
            // Although the host is a floor, the log tree takes Nogging2's icon from the tree root
            // and not from the FloorFrame folder.
            Assert.Equal(Tree + "Noging.png", log.Nogging2.ResourceImage);

            var wallSiding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame);
            Assert.Equal(Config.ConfigurationType.Siding, wallSiding.Ct);
            Assert.Equal(("Horizontal Siding", "Vertical Siding"), (wallSiding.Nogging.DisplayName, wallSiding.VerticalNogging.DisplayName));
            Assert.Equal(Tree + "VerticalSiding\\VerticalNoging.png", wallSiding.VerticalNogging.ResourceImage);
            // Wall siding shows ridge and cut openings but hides the details-on-studs node.
            Assert.Equal((true, true, false), (wallSiding.Ridge.IsVisible, wallSiding.CutOpenings.IsVisible, wallSiding.DetailsOnStud.IsVisible));

            // On a roof, siding takes icons from the Roof_Flooring and RoofFrame folders and
            // renames its nogging nodes as flooring.
            var roofSiding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.RoofFrame);
            Assert.Equal(Tree + "Roof_Flooring\\Common_Settings.png", roofSiding.CommonSettings.ResourceImage);
            Assert.Equal(Tree + "RoofFrame\\AddVer.png", roofSiding.VerAdditionalElements.ResourceImage);
            Assert.Equal(("Longitudinal Flooring", "Transverse Flooring", "Flooring"),
                (roofSiding.VerticalNogging.DisplayName, roofSiding.Nogging.DisplayName, roofSiding.Nogging2.DisplayName));
            Assert.Equal((false, true), (roofSiding.LConnection.IsVisible, roofSiding.Brace.IsVisible));
        }

        [Fact]
        public void ConcreteTool_HidesRidgeBraceAndNogging_UnlessTheWholeTreeIsOpen()
        {
            // With the concrete tool on, siding hides ridge, brace and nogging, and the nailer
            // tree hides its nogging.
            GLOBAL_STATE.ConcreteTool = true;
            var siding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.FloorFrame);
            var nailer = TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, Config.ConfigurationType.Batting);
            Assert.Equal((false, false, false), (siding.Ridge.IsVisible, siding.Brace.IsVisible, siding.Nogging.IsVisible));
            Assert.False(nailer.Nogging.IsVisible);

            // OPEN_ALL_TREE overrides the concrete tool. A new siding tree is built after the flag
            // changes, and it shows all three nodes.
            GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
            siding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.FloorFrame);
            Assert.Equal((true, true, true), (siding.Ridge.IsVisible, siding.Brace.IsVisible, siding.Nogging.IsVisible));
        }

        [Fact]
        public void BattenAndNailerTrees()
        {
            // A wall batten tree reports the Batting configuration and names its nodes as
            // horizontal nailers.
            var wallBatten = TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame);
            Assert.Equal(Config.ConfigurationType.Batting, wallBatten.Ct);
            Assert.Equal(("Horizontal Nailer", "Horizontal Nailer 2", "Vertical Nogging"),
                (wallBatten.Nogging.DisplayName, wallBatten.Nogging2.DisplayName, wallBatten.VerticalNogging.DisplayName));
            Assert.Equal(Tree + "HorizontalNailer\\Noging.png", wallBatten.Nogging.ResourceImage);
            Assert.Equal("HorizontalNailerWallFrame", wallBatten.CommonSettings.PreviewResourceImage);

            // A floor batten tree prefixes its previews with "Batten", hides Nogging2 and shows
            // the vertical nogging.
            var floorBatten = TreeNodesInfoVM.GetBattenInfo(FrameHostType.FloorFrame);
            Assert.Equal(("Batten", "BattenFreeEnd", "BattenOpeningFrame"),
                (floorBatten.Nogging.DisplayName, floorBatten.TConnection.PreviewResourceImage, floorBatten.VConnection.PreviewResourceImage));
            Assert.Equal((false, true), (floorBatten.Nogging2.IsVisible, floorBatten.VerticalNogging.IsVisible));
            Assert.Equal(Tree + "FloorFrame\\ContinuousNoging.png", floorBatten.VerticalNogging.ResourceImage);

            // GetNailerInfo takes its configuration from the second argument, so Ct here is
            // Siding. The preview name stays "NailerWallFrame" even on a roof.
            var nailer = TreeNodesInfoVM.GetNailerInfo(FrameHostType.RoofFrame, Config.ConfigurationType.Siding);
            Assert.Equal((Config.ConfigurationType.Siding, "NailerWallFrame"), (nailer.Ct, nailer.CommonSettings.PreviewResourceImage));
            Assert.Equal((true, false, true), (nailer.TConnection.IsVisible, nailer.Brace.IsVisible, nailer.Nogging.IsVisible));
        }

        /// <summary>
        /// The tab tag and stud type pick the image name. The OpeningFraming and DoorFraming tags
        /// reuse window images, and the "Bottom_Plate__Not_Cut" tag picks the uncut plate image.
        /// WallEndFEnd has no stud image and yields "OpeningFrame".
        /// </summary>
        [Theory]
        [InlineData("WindowFraming", StudType.KingStud, "WindowFraming_King_Studs")]
        [InlineData("OpeningFraming", StudType.TopSupportHeaderStud, "WindowFraming_Header")]
        [InlineData("DoorFraming", StudType.SillStud, "WindowFraming_Sill")]
        [InlineData("WallFraming", StudType.TopStud, "WallFraming_Top_Plate")]
        [InlineData("Bottom_Plate__Not_Cut", StudType.BottomStud, "WallFraming_Bottom_Plate__Not_Cut")]
        [InlineData("WallFraming", StudType.BottomStud, "WallFraming_Bottom_Plate")]
        [InlineData("Nogging", StudType.NoggingStud, "Nogging")]
        [InlineData("WallFraming", StudType.WallEndFEnd, "OpeningFrame")]
        public void GetPreviewImage_NamesTheImageForTheTabAndStud(string tag, StudType studType, string image)
        {
            Assert.Equal(image, new TreeNodesInfoVM(FrameHostType.WallFrame).GetPreviewImage(tag, studType));
            // The batten configuration prefixes the same name with "Batten". For example, KingStud
            // on WindowFraming gives "BattenWindowFraming_King_Studs".
            Assert.Equal("Batten" + image, TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame).GetPreviewImage(tag, studType));
        }

        [Fact]
        public void GetPreviewImage_PrefixesByConfiguration_AndFallsBackToTheNodesOwnPreview()
        {
            // The siding configuration adds the "Log" prefix, and the floor host adds "Floor".
            Assert.Equal("LogWindowFraming_King_Studs", TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame).GetPreviewImage("WindowFraming", StudType.KingStud));
            Assert.Equal("FloorDoorFraming_Header", new TreeNodesInfoVM(FrameHostType.FloorFrame).GetPreviewImage("DoorFraming", StudType.HeaderStud));
            // A VerticalStud has no window image, so the call returns the node's own preview. This
            // is the same "FloorOpeningFrame" that FloorAndRoofTrees_TakeTheirTemplates expects
            // for floor.OpeningFraming.
            Assert.Equal("FloorOpeningFrame", new TreeNodesInfoVM(FrameHostType.FloorFrame).GetPreviewImage("WindowFraming", StudType.VerticalStud));
            // INVALID on the Ridge tag also falls back, here to the vertical siding tree's own
            // preview name.
            Assert.Equal("VerticalSidingOpeningFrame", TreeNodesInfoVM.GetVerticalSidingInfo(FrameHostType.WallFrame).GetPreviewImage("Ridge", StudType.INVALID));
            var log = TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame);
            // The fallback for DoorFraming in the log tree is the door node's preview, as
            // LogAndSidingTrees expects for log.DoorFraming.
            Assert.Equal("LogWallFraming_Bottom_Plate_Cut", log.GetPreviewImage("DoorFraming", StudType.VerticalStud));
        }

        /// <summary>
        /// Builds tabs whose Name equals their TAG, so any Name that changes shows that SetTo or
        /// SetTabNames rewrote it.
        /// </summary>
        private static ObservableCollectionEx<NameIRuleParameterProviderExtended> Tabs(params string[] tags)
        {
            var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>();
            foreach (string tag in tags) tabs.Add(new NameIRuleParameterProviderExtended { TAG = tag, Name = tag });
            return tabs;
        }

        [Fact]
        public void SetTo_CopiesCaptionsIconsAndVisibilityOntoTheTabsByTag()
        {
            var log = TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame);
            // "Bridging" matches the Nogging node, "Brace" the brace node and "VerHoleElements"
            // the VertHolesElements node. "Custom" matches none of them.
            var tabs = Tabs("Bridging", "Brace", "VerHoleElements", "Custom");

            log.SetTo(tabs);

            Assert.Equal(("Wood Log", log.Nogging.ResourceImage), (tabs[0].Name, tabs[0].ImageResourceName));
            // The brace and vertical-hole nodes are hidden in the log tree, and their tabs copy
            // that visibility.
            Assert.Equal((false, false), (tabs[1].IsVisible, tabs[2].IsVisible));
            Assert.Equal(log.VertHolesElements.DisplayName, tabs[2].Name);
            // A tab with an unmatched tag keeps its name and stays visible.
            Assert.Equal(("Custom", true), (tabs[3].Name, tabs[3].IsVisible));
            // A null collection is accepted without an exception.
            log.SetTo((ObservableCollectionEx<NameIRuleParameterProviderExtended>)null);

            // With the whole tree open, the hidden brace tab becomes visible but still takes the
            // node's caption.
            GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
            tabs = Tabs("Brace");
            log.SetTo(tabs);
            Assert.True(tabs[0].IsVisible);
            Assert.Equal(log.Brace.DisplayName, tabs[0].Name);
        }

        [Fact]
        public void SetTabNames_NamesRulesAfterTheirStuds_ExceptKeptTabsAndRules()
        {
            // Every rule carries the group "Group" and its own name "Own". A result of "Own" means
            // the rule was left alone, and "Group" means the group name was used.
            DoubleTabOpeningRuleParameterProviderBase Rule(string tag, StudType stud) =>
                new DoubleTabOpeningRuleParameterProviderBase { TAG = tag, GroupName = "Group", StudsType = stud, DisplayName = "Own" };
            // Rules nested in the joined rule's parameter value are renamed too. The trimmer
            // becomes "Trimmer Stud" while CustomHeaderSill keeps "Own".
            var nested = new ObservableCollectionEx<IRuleParameterExtendedProvider> { Rule("JoinedTrimmerCustomType", StudType.TrimmerStud), Rule("CustomHeaderSill", StudType.SillStud) };
            var joined = Rule("JoinedTrimmerCustomType", StudType.TrimmerStud);
            joined.RuleParameters.Add(new RuleParameter { ValueObject = nested });
            var tabs = Tabs("WindowFraming", "DetailsOnStud");
            // Expected names, in order: KingStud gives "King Stud", INVALID falls back to the
            // group, and the CustomDisplayName and joined tags keep "Own". The nogging with no
            // Index set gives "Nogging", Index 3 gives "Nogging IV", and the NoggingBlockVm with
            // Index 1 gives "Nogging 2".
            var rules = new List<IRuleParameterExtendedProvider>
            {
                Rule("Plain", StudType.KingStud), Rule("Plain", StudType.INVALID), Rule("CustomDisplayName", StudType.KingStud), joined,
                new NoggingInfoVM { StudsType = StudType.NoggingStud }, new NoggingInfoVM { Index = 3, StudsType = StudType.NoggingStud },
                new NoggingBlockVm { Index = 1, StudsType = StudType.NoggingStud }
            };
            rules.ForEach(tabs[0].RuleParamProvider.Add);
            // Rules under the DetailsOnStud tab are not renamed, even for a KingStud.
            tabs[1].RuleParamProvider.Add(Rule("Plain", StudType.KingStud));

            new TreeNodesInfoVM(FrameHostType.WallFrame).SetTabNames(tabs, StructuralMaterialType.Wood);

            Assert.Equal(new[] { "King Stud", "Group", "Own", "Own", "Nogging", "Nogging IV", "Nogging 2" }, rules.ConvertAll(rule => rule.DisplayName));
            Assert.Equal(new[] { "Trimmer Stud", "Own" }, new[] { nested[0].DisplayName, nested[1].DisplayName });
            Assert.Equal("Own", tabs[1].RuleParamProvider[0].DisplayName);
        }
    }
}
