using System.Collections.Generic;
using AlriDex.Common.ValueProviders;
using AlriDex.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace AlriDex.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    /// <summary>
    /// Measures an element along its location curve, in a view given per call or by the provider.
    /// </summary>
    public class ElementMeasurerGeneric
    {
        private readonly UIDocument _uiDoc;
        private readonly IValueProvider<View> _viewProvider;

        public ElementMeasurerGeneric(UIDocument uiDoc, IValueProvider<View> viewProvider = null)
        {
            _uiDoc = uiDoc;
            _viewProvider = viewProvider;
        }

        public Dimensioner Dimensioner { get; } = new Dimensioner();

        /// <summary>
        /// One dimension of the dimensioner's type between the two ends of the element's location
        /// curve, in the given view or else the provider's; an element without a location curve
        /// gives none.
        /// </summary>
        public IList<Dimension> MeasureElement(Element element, ElementMeasureRule rule, View view)
        {
            var dimensions = new List<Dimension>();
            if (element.Location is not LocationCurve locationCurve) return dimensions;

            Curve curve = locationCurve.Curve;
            var references = new ReferenceArray();
            references.Append(new Reference(element));
            references.Append(new Reference(element));
            Line line = Line.CreateBound(curve.GetEndPoint(0), curve.GetEndPoint(1));

            Dimension dimension = _uiDoc.Document.Create.NewDimension(view ?? _viewProvider?.GetValue(), line, references);
            if (Dimensioner.DimensionType != null) dimension.DimensionType = Dimensioner.DimensionType;
            dimensions.Add(dimension);
            return dimensions;
        }
    }
}
