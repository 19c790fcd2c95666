using Autodesk.Revit.DB;

namespace AlriDex.Geometry;

public static class CurveUtils
{
    /// <summary>
    /// End 0 or end 1 of the curve.
    /// </summary>
    public static XYZ GetEndPoint(Curve curve, int index) => curve.GetEndPoint(index);
}
