/*
 * Exercises SingleElementMeasurerGeneric, which the tests show turning an element's location curve
 * into dimensions in a given view, using the dimension type of an ElementMeasureRule.
 */
using System.Linq;
using AlriDex.ElementExtentions;
using AlriDex.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers;
using AlriDex.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using AlriDex.Revit.FramingDimensioning.DataAccess.Repositories;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace AlriDex.Tests
{
    public class ElementMeasurerTests
    {
        private readonly Document _document = new Document();
        private readonly View _view;
        private readonly SingleElementMeasurerGeneric _measurer;
        private readonly DimensionType _type;

        /// <summary>
        /// Each test gets a new document holding one view and one dimension type; the measurer is
        /// bound to both, so every dimension it makes is expected to carry them.
        /// </summary>
        public ElementMeasurerTests()
        {
            _view = _document.Add(new View());
            _type = _document.Add(new DimensionType());
            _measurer = new SingleElementMeasurerGeneric(new DocumentContainer(new UIDocument(_document)),
                new ElementMeasureRule { DimensionType = _type }, new DimensionTypesRepository(_document), _view);
        }

        [Fact]
        public void Measure_LineBasedElement_GivesOneDimensionOfTheRuleTypeInTheView()
        {
            var beam = _document.Add(new Element { Location = new LocationCurve(Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 0, 0))) });

            Dimension[] dimensions = null;
            // ToArray forces the enumeration inside the lambda, so any dimension creation happens
            // while the transaction is open.
            TestModel.InTransaction(_document, () => dimensions = _measurer.Measure(beam).ToArray());

            Dimension dimension = Assert.Single(dimensions);
            Assert.Same(_type, dimension.DimensionType);
            Assert.Same(_view, dimension.View);
            // The dimension curve must run along the beam's location curve from (0,0,0) to
            // (10,0,0), compared through XYZ's nine-decimal text form.
            Assert.Equal("(0.000000000, 0.000000000, 0.000000000)", dimension.Curve.GetEndPoint(0).ToString());
            Assert.Equal("(10.000000000, 0.000000000, 0.000000000)", dimension.Curve.GetEndPoint(1).ToString());
        }

        [Fact]
        public void Measure_NullOrUnlocatedElement_GivesNullOrNothing()
        {
            Assert.Null(_measurer.Measure(null));
            // A null element yields a null result instead of an empty sequence, while an element
            // with no Location yields an empty sequence.
            Assert.Empty(_measurer.Measure(_document.Add(new Element())));
        }
    }
}
