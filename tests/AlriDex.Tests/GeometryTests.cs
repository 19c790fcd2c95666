/*
 * Tests how LineComparer decides equality for Revit lines, and checks the empty cut pre-collector,
 * which hands back whatever cut list was assigned to it.
 */
using System.Collections.Generic;
using AlriDex.Geometry;
using AlriDex.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using AlriDex.GeometryAnalyzer.Models;
using Autodesk.Revit.DB;
using Xunit;

namespace AlriDex.Tests
{
    public class GeometryTests
    {
        private static Line NewLine(double x0, double x1) => Line.CreateBound(new XYZ(x0, 0, 0), new XYZ(x1, 0, 0));

        [Fact]
        public void LineComparer_CollapsesEqualLines_AndKeepsOthersAndReversedOnes()
        {
            // Five lines end up as three. The two 0–5 lines and the one ending 1e-13 further
            // collapse into one, while the reversed 5–0 line and the 0–6 line stay separate. So
            // equality and hashing tolerate tiny differences but keep direction.
            var lines = new HashSet<Line>(new LineComparer()) { NewLine(0, 5), NewLine(0, 5), NewLine(0, 5.0000000000001), NewLine(5, 0), NewLine(0, 6) };

            Assert.Equal(3, lines.Count);
            Assert.True(new LineComparer().Equals(null, null));
            Assert.False(new LineComparer().Equals(NewLine(0, 5), null));
        }

        [Fact]
        public void CutsPrecollectorEmpty_GivesTheAssignedCuts()
        {
            var collector = new CutsPrecollectorEmpty();
            // With no cuts assigned it gives an empty collection even for null input; once Cuts is
            // set, that same list instance comes back.
            Assert.Empty(collector.CollectPossibleCuts(null, new List<FaceInfo>()));

            var cuts = new List<CutInfo> { new CutInfo() };
            collector.Cuts = cuts;
            Assert.Same(cuts, collector.CollectPossibleCuts(null, null));
        }
    }
}
