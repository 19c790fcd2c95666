using System;
using System.Collections.Generic;
using System.Linq;
using AlriDex.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;

namespace AlriDex.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
    /// <summary>
    /// The dimensioning priority list, one entry for each item type, and the note settings.
    /// </summary>
    public class DimensionPrioritiesVM
    {
        public List<PriorityItemOnOff<DimensionableItemType>> Priority { get; } =
            Enum.GetValues(typeof(DimensionableItemType)).Cast<DimensionableItemType>()
                .Select(item => new PriorityItemOnOff<DimensionableItemType>(item)).ToList();

        public NotePositioningSettingsVM NotePositioningSettings { get; } = new NotePositioningSettingsVM();
    }
}
