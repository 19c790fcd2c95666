/*
 * Implements ICutsPrecollector by ignoring both arguments and returning the settable Cuts list,
 * which starts empty.
 */
using System.Collections.Generic;
using AlriDex.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using AlriDex.GeometryAnalyzer.Models;

namespace AlriDex.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;

public class CutsPrecollectorEmpty : ICutsPrecollector
{
    public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
    {
        // Returns the stored list itself, so callers that modify it change what later calls
        // return.
        return  Cuts;
    }

    public List<CutInfo> Cuts { get; set; } = new List<CutInfo>();
}
