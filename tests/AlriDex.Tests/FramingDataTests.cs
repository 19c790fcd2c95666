/*
 * Checks small pieces of framing data. These are how assembly view kinds group into view
 * positions, that cut-kind flag values use separate bits, and how a type missing from the project
 * compares with known types. It also checks the values joined cripple settings take over and the
 * none entry and display-name behaviour of frame configurations.
 */
using Ac.Revit.Framing4D.UI.ViewModels;
using AlriDex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using AlriDex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using AlriDex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.JoinedOpening;
using AlriDex.Revit.FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations;
using AlriDex.Revit.FramingExtensions4D.Classes.WorkShop;
using AlriDex.Revit.SmartAssemblies.TMP;
using AlriDex.Revit.SmartAssemblies.TMP.DimensionSystem;
using Autodesk.Revit.DB.Structure;
using Xunit;

namespace AlriDex.Tests
{
    public class FramingDataTests
    {
        /// <summary>
        /// Each group is checked with two view kinds, including UNKNOWN kinds, which must still
        /// land in a real group.
        /// </summary>
        [Theory]
        [InlineData(RevitAssemblyViewType.DetailSectionA, ViewTypeAbstarct.FrontBack)]
        [InlineData(RevitAssemblyViewType.UNKNOWN3, ViewTypeAbstarct.FrontBack)]
        [InlineData(RevitAssemblyViewType.DetailSectionB, ViewTypeAbstarct.LeftRight)]
        [InlineData(RevitAssemblyViewType.UNKNOWN_MISSING_VIEW_REVERSED_ALTERNATE, ViewTypeAbstarct.LeftRight)]
        [InlineData(RevitAssemblyViewType.PlanDetail, ViewTypeAbstarct.TopBottom)]
        [InlineData(RevitAssemblyViewType.PlanBottom, ViewTypeAbstarct.TopBottom)]
        [InlineData((RevitAssemblyViewType)99, ViewTypeAbstarct.INVALID)]
        public void GetViewPosition_MapsEachViewKindToItsGroup(RevitAssemblyViewType viewType, ViewTypeAbstarct expected)
        {
            Assert.Equal(expected, ViewTypeAbstarctUtilities.GetViewPosition(viewType));
        }

        [Fact]
        public void CutKindFlags_AreSeparateBits()
        {
            // If any two of these members shared a bit, OR-ing two of them could make HasFlag
            // report the third.
            Assert.False((OpeningCutType.Front | OpeningCutType.Horizontal).HasFlag(OpeningCutType.Vertical));
            Assert.False((TypeOfCut.Opening | TypeOfCut.Hole).HasFlag(TypeOfCut.Cut));
        }

        [Fact]
        public void IsEqaulTo_ComparesNameFamilyAndUid_AndIgnoresSize()
        {
            // The width and depth given here (45, 145) differ from those of the compared types (1,
            // 2), so a true result shows that size takes no part in the comparison.
            var missing = new OriginalTypeInfoNotFoundInCurrentProject("Lumber", "45x145", "uid-1", 45, 145);
            CommonTypeInfoBase Type(string family, string name, string uid) =>
                new CommonTypeInfoBase { TypeFamilyName = family, TypeName = name, TypeUID = uid, Width = 1, Depth = 2 };

            Assert.True(missing.IsEqaulTo(Type("Lumber", "45x145", "uid-1")));
            Assert.False(missing.IsEqaulTo(Type("Lumber", "45x145", "uid-2")));
            // Only the case of the x differs, so the type name is compared case-sensitively.
            Assert.False(missing.IsEqaulTo(Type("Lumber", "45X145", "uid-1")));
            Assert.False(missing.IsEqaulTo(Type("Glulam", "45x145", "uid-1")));
            // Null gives false on both overloads instead of throwing, and a SerializedType matches
            // on the same family, name and UID.
            Assert.False(missing.IsEqaulTo((CommonTypeInfoBase)null));
            Assert.True(missing.IsEqaulTo(new SerializedType { TypeFamilyName = "Lumber", TypeName = "45x145", TypeUID = "uid-1" }));
            Assert.False(missing.IsEqaulTo((SerializedType)null));
        }

        [Fact]
        public void JoinedCrippleSettings_TakesOverTheTopCrippleValues()
        {
            // The joined settings copy spacing and type name from the TopCrippleSettings passed
            // in.
            var joined = new JoinedCrippleSettings(new TopCrippleSettings { Spacing = 400, TypeName = "45x95" });

            Assert.Equal(400, joined.Spacing);
            Assert.Equal("45x95", joined.TypeName);
        }

        [Fact]
        public void FrameConfigurationBase_NoneEntry_AndDisplayNameFallback()
        {
            var none = FrameConfigurationBase.GetNone();

            Assert.Equal(("<None>", "-1", Config.ConfigurationType.NONE, StructuralMaterialType.Undefined),
                (none.Name, none.Guid, none.Ct, none.StrMaterialType));
            // The none entry's DisplayName is its Name.
            Assert.Equal("<None>", none.DisplayName);

            // A whitespace-only last argument leaves DisplayName falling back to Name until it is
            // set, and the material passed as an int is read back as StructuralMaterialType.Steel.
            var named = new FrameConfigurationBase("Wall 140", "g", Config.ConfigurationType.Wood, (int)StructuralMaterialType.Steel, " ");
            Assert.Equal("Wall 140", named.DisplayName);
            named.DisplayName = "Exterior wall";
            Assert.Equal("Exterior wall", named.DisplayName);
            Assert.Equal(StructuralMaterialType.Steel, named.StrMaterialType);
        }
    }
}
