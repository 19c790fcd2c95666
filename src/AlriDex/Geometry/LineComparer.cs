/*
 * Supplies equality and hashing for Revit lines, delegating equality to LineUtils and hashing the
 * joined text of both endpoints.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace AlriDex.Geometry;

public class LineComparer : IEqualityComparer<Line>
{
    public bool Equals(Line x, Line y)
        => LineUtils.AreLinesEqual( x, y );

    public int GetHashCode( Line obj )
    {
        try
        {
            return ( CurveUtils.GetEndPoint( obj, 0 ).ToString()
                + CurveUtils.GetEndPoint( obj, 1 ).ToString() )
                .GetHashCode();
        }
        catch { }
        // Reached only when reading or formatting an endpoint throws.
        return obj.GetHashCode();
    }
}
