using Autodesk.Revit.DB;

namespace AlriDex.Geometry;

public static class LineUtils
{
    /// <summary>
    /// Whether both lines are null, or each end lies almost on the same end of the other line; a
    /// reversed line is another line.
    /// </summary>
    public static bool AreLinesEqual(Line first, Line second)
    {
        if (first == null || second == null) return first == null && second == null;
        return CurveUtils.GetEndPoint(first, 0).IsAlmostEqualTo(CurveUtils.GetEndPoint(second, 0))
            && CurveUtils.GetEndPoint(first, 1).IsAlmostEqualTo(CurveUtils.GetEndPoint(second, 1));
    }
}
