namespace AlriDex.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// One sheathing trimming setting and the sheathing layers it applies to.
    /// </summary>
    public class SheetingTrimmingConfig
    {
        public string Uid { get; set; }

        public UtilizedLayers ValidForLayers { get; set; } = new UtilizedLayers();
    }
}
