/*
 * Dimensions one Revit element by one measure rule. Each Measure call builds a new
 * ElementMeasurerGeneric from the stored document container and sets its dimension type from the
 * repository, looked up by the rule's dimension type id. It then hands the element, rule and view
 * to that measurer. All calls share the rule, repository and optional view given to the
 * constructor.
 */
using System.Collections.Generic;
using AlriDex.Common.ValueProviders.Implementations;
using AlriDex.ElementExtentions;
using AlriDex.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using AlriDex.Revit.FramingDimensioning.DataAccess.Repositories;
using Autodesk.Revit.DB;

namespace AlriDex.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
	public class SingleElementMeasurerGeneric : IElementMeasurer<Element>
	{
		#region Private fields

		private DocumentContainer _docH;
		private ElementMeasureRule _measurementRule;
		private DimensionTypesRepository _dimensionTypeProvider;
		private View _view;

		#endregion

		#region Constructor

		public SingleElementMeasurerGeneric (
			DocumentContainer docH,
			ElementMeasureRule rule,
			DimensionTypesRepository dimensionTypeProvider,
			View view)
		{
			_docH = docH;
			_measurementRule = rule;
			_dimensionTypeProvider = dimensionTypeProvider;
			_view = view;
		}

		#endregion

		#region Public methods

		public IEnumerable<Dimension> Measure ( Element item )
		{
			// Stays null when item is null, so callers get null rather than an empty sequence.
			IList<Dimension> dimensions = null;

			if ( item is not null )
			{
				ElementMeasurerGeneric elementMeasurer = null;
				
				// With a view, the measurer receives it wrapped in a QuickProvider; otherwise it
				// is built from the UI document alone.
				if (_view is not null)
					elementMeasurer = new ElementMeasurerGeneric(_docH.UiDoc, new QuickProvider<View>(_view));
				else
					elementMeasurer = new ElementMeasurerGeneric(_docH.UiDoc);

				// The dimension type is looked up again on every call and is set before
				// MeasureElement runs.
				elementMeasurer.Dimensioner.DimensionType =
					_dimensionTypeProvider.GetDimensionType(_measurementRule.DimensionType.Id);
				dimensions = elementMeasurer.MeasureElement(item, _measurementRule, _view);
			}

			return dimensions;
		}

		#endregion
	}
}
