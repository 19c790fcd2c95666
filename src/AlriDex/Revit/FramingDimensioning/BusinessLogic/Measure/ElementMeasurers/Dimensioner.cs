using Autodesk.Revit.DB;

namespace AlriDex.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    /// <summary>
    /// The dimension type a measurer gives its dimensions.
    /// </summary>
    public class Dimensioner
    {
        public DimensionType DimensionType { get; set; }
    }
}
