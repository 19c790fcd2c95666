/*
 * Tests how part configuration tabs are built. The generic builder fills a tab from chained
 * values, and add/remove tabs pass themselves to weak actions that weak checks can gate. Image
 * tabs take their image paths and captions from defaults and from the UI culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using AlriDex.CommonControls.UI.TreeConfiguration.Classes;
using AlriDex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using AlriDex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;
using AlriDex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;
using AlriDex.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using AlriDex.Wpf.Extensions.EventsHandlers.WeakAction;
using Xunit;

namespace AlriDex.Tests
{
    public class PartConfigurationTabTests
    {
        /// <summary>
        /// Pack URI prefix of the tab images in the framing extensions assembly; expected image
        /// paths are built from it with backslash separators.
        /// </summary>
        private const string Images = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\";

        /// <summary>
        /// Records add and remove callbacks in call order; xUnit creates a new class instance for
        /// each test, so the list starts empty every time.
        /// </summary>
        private readonly List<string> _calls = new List<string>();

        private void Added(TreeViewTabProviderWithAddRemove tab) => _calls.Add("add " + tab.TAG);
        private void Removed(TreeViewTabProviderWithAddRemove tab) => _calls.Add("remove " + tab.TAG);

        [Fact]
        public void TreeConfigTabBuilder_BuildsTheTabFromItsValues()
        {
            var data = new object();
            var tab = new TreeConfigTabBuilder<CncNailingTab>().SetTagName("Nailing").SetDisplayName("Nailing")
                .SetBaseImageName("Nailing_Tab").SetDataContext(data).Build();

            Assert.Equal(("Nailing", "Nailing", null, false), (tab.TAG, tab.DisplayName, tab.GroupBoxDisplayName, tab.TabOutterImageVisible));
            // The base image name is placed in a CNC folder and given _2D and _3D suffixes for the
            // inner and outer images.
            Assert.Equal((Images + "CNC\\Nailing_Tab_2D.png", Images + "CNC\\Nailing_Tab_3D.png"), (tab.TabInnerImage, tab.TabOutterImage));
            Assert.Same(data, tab.Data);
            // Data stays null when no data context was set.
            Assert.Null(new TreeConfigTabBuilder<CncNailingTab>().Build().Data);
            // The builder throws MissingMethodException for InteriorSheatingNailingTab, while
            // CncNailingTab builds.
            Assert.Throws<MissingMethodException>(() => new TreeConfigTabBuilder<InteriorSheatingNailingTab>().Build());
        }

        [Fact]
        public void AddRemoveTabs_RunTheirActionsWithTheTabItself()
        {
            var tab = AddRemoveConfigurationTabBuilder.InitNew().SetTagName("Trimming")
                .SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(Added))
                .SetRemoveTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(Removed)).Build();

            // Each call hands the tab itself to its action, which is why the recorded entries
            // carry the tag Trimming.
            tab.AddTab();
            tab.RemoveTab();

            Assert.Equal(new[] { "add Trimming", "remove Trimming" }, _calls);
            // No image was set on the builder, yet the inner image defaults to the siding nailing
            // picture.
            Assert.Equal(Images + "CNC\\SidingNailing_Tab_2D.png", tab.TabInnerImage);
        }

        [Fact]
        public void AddRemoveTabs_RunOnlyWhenTheirCheckAllows()
        {
            // The add check returns false and the remove check true, so only the removal is
            // recorded.
            var tab = new PointEndFacesTab(new WeakAction<TreeViewTabProviderWithAddRemove>(Added), new WeakAction<TreeViewTabProviderWithAddRemove>(Removed),
                new WeakFunc<bool>(() => false, true), new WeakFunc<bool>(() => true, true));

            tab.AddTab();
            tab.RemoveTab();

            Assert.Equal(new[] { "remove PointEndFacesTab" }, _calls);
        }

        [Fact]
        public void ImageTabs_TakeDefaultImagesCaptionsAndLocalizedPreviews()
        {
            var freeEnd = new FreeEndEndTabProvider();
            Assert.EndsWith("Free-End-End-Outer-Inner\\EndConnectionTree_Tab4_2D.png", freeEnd.TabInnerImage);
            Assert.EndsWith("Free-End-End-Outer-Inner\\EndConnectionTree_Tab4_3D.png", freeEnd.TabOutterImage);
            Assert.Equal("Free End-End Connection", freeEnd.DisplayName);
            Assert.Equal("Inner Sheathing", new AdditionalOpeningOffsetInnerTabProvider().DisplayName);

            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                // PointSideFacesTab picks its inner image from the UI culture at construction,
                // taking a _de file for German and the plain file for English; the culture is
                // restored in finally.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                Assert.EndsWith("\\Tabs\\PointSideFacesTree_Tab1_2D_X.png", new PointSideFacesTab(null, null, null, null).TabInnerImage);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                Assert.EndsWith("\\Tabs\\PointSideFacesTree_Tab1_2D_X_de.png", new PointSideFacesTab(null, null, null, null).TabInnerImage);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }
    }
}
