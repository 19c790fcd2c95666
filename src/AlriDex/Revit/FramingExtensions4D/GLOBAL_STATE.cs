using AlriDex.Revit.FramingExtensions4D.Classes.DataClasses;

namespace AlriDex.Revit.FramingExtensions4D;

/// <summary>
/// What the running tool works on: the kind of host and whether it is the concrete tool.
/// </summary>
public static class GLOBAL_STATE
{
    public static FrameHostType FrameHost { get; set; } = FrameHostType.WallFrame;

    public static bool ConcreteTool { get; set; }

    public static string GetFrameHostString()
    {
        switch (FrameHost)
        {
            case FrameHostType.FloorFrame:
                return "Floor";
            case FrameHostType.RoofFrame:
                return "Roof";
            default:
                return "Wall";
        }
    }

    public static bool IsRoof() => FrameHost == FrameHostType.RoofFrame;

    public static bool IsConcreteTool() => ConcreteTool;
}
