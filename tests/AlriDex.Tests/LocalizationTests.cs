/*
 * Checks the localization helpers: lookups in the framing, smart browser and general text tables,
 * and their fallbacks for unknown keys and for cultures without texts. It also covers the XAML
 * TranslateExtension, localized dimension side names, and replacing resource keys in the texts of
 * a WinForms control tree.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Ac.Mui;
using AlriDex.Revit.FramingExtensions4D;
using AlriDex.Revit.FramingExtensions4D.Classes.Utils;
using AlriDex.SmartBrowser.Mui;
using AlriDex.Wpf.Controls.Converters;
using Xunit;

namespace AlriDex.Tests
{
    public class LocalizationTests
    {
        [Fact]
        public void GetString_GivesTheText_ElseTheDefault_ElseTheKey()
        {
            Assert.Equal("Inner Sheathing", FramingLocalizationUtils.GetString("globalCaptionInnerSheating", ""));
            Assert.Equal("Fallback", FramingLocalizationUtils.GetString("noSuchKey", "Fallback"));
            // With no default, FramingLocalizationUtils returns the key itself, whereas
            // SmartBrowserMui returns an empty string for an unknown key.
            Assert.Equal("noSuchKey", FramingLocalizationUtils.GetString("noSuchKey"));
            Assert.Equal("", SmartBrowserMui.GetString("noSuchKey"));
            Assert.Equal("All", SmartBrowserMui.GetString("globalCaptionAll"));
        }

        [Fact]
        public void GetString_FallsBackToEnglishForALanguageWithoutTexts()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                // German is expected to fall back to English. The culture belongs to the test
                // thread, so it is restored in finally to keep later tests unaffected.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                Assert.Equal("Smart Dimensions", Localization.GetString("globalCaptionSmartDimensions"));
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        [Fact]
        public void TranslateExtension_AppendsThePostfixAndUpperCasesIt()
        {
            Assert.Equal("OUTER SHEATHING:", new TranslateExtension { Key = "globalCaptionOuterSheating", Postfix = ":", ToUpper = true }.ProvideValue(null));
            // The constructor takes a key and a default; for an unknown key the postfix is
            // appended to the default, and with no default the key itself comes back.
            Assert.Equal("Default:", new TranslateExtension("noSuchKey", "Default") { Postfix = ":" }.ProvideValue(null));
            Assert.Equal("noSuchKey", new TranslateExtension { Key = "noSuchKey" }.ProvideValue(null));
        }

        [Fact]
        public void DimensionSideName_IsLocalizedForKnownSides()
        {
            Assert.Equal("Front Elements in View", new DimensionSideAndJoinBetweenItem { Position = DimensionElementsInViewPosition.Front }.Name);
            // An unknown position, here 7, falls back to the enum's number as text.
            Assert.Equal("7", new DimensionSideAndJoinBetweenItem { Position = (DimensionElementsInViewPosition)7 }.Name);
        }

        [Fact]
        public void SetControlsText_ReplacesKeysAtAnyDepth_AndKeepsPlainText()
        {
            var keyLabel = new Label { Text = "globalCaptionBracing" };
            var plainLabel = new Label { Text = "Plain text" };
            var group = new GroupBox { Text = "globalCaptionCommonSettings" };
            group.Controls.Add(keyLabel);
            var panel = new Panel { Text = "globalCaptionAll" };
            // The key label sits inside a group box inside the panel, so only a recursive walk
            // reaches it; text that is not a key stays unchanged.
            panel.Controls.AddRange(new Control[] { group, plainLabel });

            SmartBrowserMui.SetControlsText(panel);

            Assert.Equal(("Bracing", "Plain text", "Common Settings"), (keyLabel.Text, plainLabel.Text, group.Text));
        }
    }
}
