/*
 * Looks up dimension types by element id in the document given at construction; an id whose
 * element is not a DimensionType gives null.
 */
using Autodesk.Revit.DB;

namespace AlriDex.Revit.FramingDimensioning.DataAccess.Repositories
{
    /// <summary>
    /// Finds the dimension types of a document.
    /// </summary>
    public class DimensionTypesRepository
    {
        private readonly Document _document;

        public DimensionTypesRepository(Document document)
        {
            _document = document;
        }

        public DimensionType GetDimensionType(ElementId id) => _document.GetElement(id) as DimensionType;
    }
}
