namespace AlriDex.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>
    /// The host element a frame is built in.
    /// </summary>
    public enum FrameHostType
    {
        WallFrame,
        FloorFrame,
        RoofFrame
    }
}
