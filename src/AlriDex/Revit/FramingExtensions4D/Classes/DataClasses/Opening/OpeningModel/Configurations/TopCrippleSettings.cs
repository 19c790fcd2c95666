namespace AlriDex.Revit.FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations
{
    /// <summary>
    /// The cripple studs above an opening: their spacing and member type.
    /// </summary>
    public class TopCrippleSettings
    {
        public double Spacing { get; set; }
        public string TypeName { get; set; }
    }
}
