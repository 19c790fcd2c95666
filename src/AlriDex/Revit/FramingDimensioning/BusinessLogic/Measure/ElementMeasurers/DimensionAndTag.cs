/*
 * Holds a Revit dimension and an independent tag together as one settable pair, so both
 * annotations travel as a single value.
 */
namespace AlriDex.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    public class DimensionAndTag
    {
        public Autodesk.Revit.DB.Dimension Dimension { get; set; }

        public Autodesk.Revit.DB.IndependentTag Tag { get; set; }

        /// <summary>
        /// Stores both references as given, without null checks.
        /// </summary>
        public DimensionAndTag( Autodesk.Revit.DB.Dimension dimension, Autodesk.Revit.DB.IndependentTag tag )
        {
            this.Dimension = dimension;
            this.Tag = tag;
        }
    }
}
