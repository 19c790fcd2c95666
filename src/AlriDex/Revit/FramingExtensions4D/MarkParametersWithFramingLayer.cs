/*
 * Extends mark parameters with two framing text values, which Apply writes to an element before
 * the base parameters.
 */
using AlriDex.Revit.FramingExtensions4D.Classes.Mark;
using AlriDex.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.DB;

namespace AlriDex.Revit.FramingExtensions4D;

    public class MarkParametersWithFramingLayer : MarkParameters
    {
        public string Framing { get; set; }

        /// <summary>
        /// FramingLayer starts as an empty string, while Framing starts null.
        /// </summary>
        public string FramingLayer { get; set; } = "";

        public MarkParametersWithFramingLayer() : base()
        {
        }

        /// <summary>
        /// Apply parameteres config for element
        /// </summary>
        /// <param name="element"></param>
        /// <param name="applyFmWoodGrade"></param>
        public void Apply(Element element, bool applyFmWoodGrade = false)
        {
            // The two framing parameters are written first. The base call then applies the
            // remaining mark parameters, with applyFmWoodGrade passed through unchanged.
            FramingParameterUtils.SetParameterValue(element, "Framing", Framing);
            FramingParameterUtils.SetParameterValue(element, "Framing Layer", FramingLayer);

            base.Apply(element, applyFmWoodGrade);
        }
    }
