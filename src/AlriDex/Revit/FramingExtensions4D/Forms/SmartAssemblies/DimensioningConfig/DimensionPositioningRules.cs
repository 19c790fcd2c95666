namespace AlriDex.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    /// <summary>
    /// Where dimension lines are placed around an assembly.
    /// </summary>
    public enum DimensionPositioningRules
    {
        Default,
        TopView,
        NoRule
    }
}
