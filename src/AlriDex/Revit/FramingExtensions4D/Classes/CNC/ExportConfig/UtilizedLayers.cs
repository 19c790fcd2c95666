namespace AlriDex.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// The inner and outer sheathing layers a setting applies to.
    /// </summary>
    public class UtilizedLayers
    {
        public bool Inner { get; set; }

        public bool Outer { get; set; }

        /// <summary>
        /// Swaps the inner and outer layers.
        /// </summary>
        public void InverseUtilizedLayers() => (Inner, Outer) = (Outer, Inner);
    }
}
