/*
 * Checks the placeholder parameter entries made by AdditionalCalculatedParamInfoUtils, and the
 * string extension checks that recognise those entries by their UID.
 */
using AlriDex.BimCore.Enums;
using AlriDex.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses;
using Autodesk.Revit.DB;
using Xunit;

namespace AlriDex.Tests
{
    public class SortMarkParamInfoTests
    {
        [Fact]
        public void PlaceholderEntries_CarryTheirUidsAndCaptions_AndAreRecognizedByThem()
        {
            var byConfiguration = AdditionalCalculatedParamInfoUtils.ConstructByConfigurationParamInfo();
            var createShared = AdditionalCalculatedParamInfoUtils.ConstructCreateSharedParamParamInfo();
            var createSharedParameter = AdditionalCalculatedParamInfoUtils.ConstructCreateSharedParamParameterInfo();
            var sortMark = AdditionalCalculatedParamInfoUtils.ConstructSortMarkNumberParameterData();

            Assert.Equal("<Select Predefined Configuration with Parameter>", byConfiguration.Name);
            Assert.True(byConfiguration.Uid.IsByConfigParam());
            // Both create-shared entries share one caption and the create-shared UID; the
            // parameter-info one is virtual with no storage type.
            Assert.Equal(createShared.Name, createSharedParameter.Name);
            Assert.True(createShared.Uid.IsCreateSharedParamGuid());
            Assert.True(createSharedParameter.Uid.IsCreateSharedParamGuid());
            Assert.True(createSharedParameter.Virtual);
            Assert.Equal(StorageType.None, createSharedParameter.StorageType);
            Assert.Equal("Sort Mark Number", sortMark.Name);
            Assert.True(sortMark.Uid.IsCalculatedSortMarkParamGuid());
            // The sort mark number entry is calculated, integer and read-only.
            Assert.Equal((ParameterSource.Calculated, StorageType.Integer, true), (sortMark.Source, sortMark.ParamStorageType, sortMark.IsReadOnly));
        }

        [Fact]
        public void IsChecks_AreOrdinalAndCaseSensitive()
        {
            // A lower-cased UID no longer matches, so the checks are case-sensitive; null gives
            // false instead of throwing, and one placeholder's UID is not taken for another's.
            Assert.False(AdditionalCalculatedParamInfoUtils.ByConfigParamGuid.ToLowerInvariant().IsByConfigParam());
            Assert.False(((string)null).IsCalculatedSortMarkParamGuid());
            Assert.False(AdditionalCalculatedParamInfoUtils.CreateSharedParamGuid.IsByConfigParam());
        }
    }
}
