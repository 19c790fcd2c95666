using System.Linq;
using AlriDex.Wpf.Extensions.ObservableCollections;

namespace AlriDex.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    /// <summary>
    /// Which sides of the main element get dimensions: one item each for front, sides and back.
    /// </summary>
    public class MainElementPrioritiesVM
    {
        /// <summary>
        /// Front, Side and Back find their items by Position, not by index, so reordering the list
        /// keeps their answers right.
        /// </summary>
        public ObservableCollectionEx<DimensionSideAndJoinBetweenItem> Priorities { get; } = new ObservableCollectionEx<DimensionSideAndJoinBetweenItem>
        {
            new DimensionSideAndJoinBetweenItem { Position = DimensionElementsInViewPosition.Front },
            new DimensionSideAndJoinBetweenItem { Position = DimensionElementsInViewPosition.Sides },
            new DimensionSideAndJoinBetweenItem { Position = DimensionElementsInViewPosition.Back }
        };

        public bool Front() => CreatesDimensions(DimensionElementsInViewPosition.Front);

        public bool Side() => CreatesDimensions(DimensionElementsInViewPosition.Sides);

        public bool Back() => CreatesDimensions(DimensionElementsInViewPosition.Back);

        /// <summary>
        /// True when any item for that side has CreateDimensions on. A side with no item, for
        /// example after removal, gives false.
        /// </summary>
        private bool CreatesDimensions(DimensionElementsInViewPosition position) =>
            Priorities.Any(item => item.Position == position && item.CreateDimensions);
    }
}
