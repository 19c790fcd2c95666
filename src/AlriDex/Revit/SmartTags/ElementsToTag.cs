using Autodesk.Revit.DB;
using AlriDex.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using AlriDex.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;
using System.Collections.Generic;

namespace AlriDex.Revit.SmartTags
{
  /// <summary>
  /// ONE TAGGING BATCH: A VIEW, ITS ELEMENTS, AND ONE SETTINGS OBJECT
  /// </summary>
  internal class ElementsToTag
  {
    // A SINGLE VIEW
    public View View { get; set; }
    // THE ELEMENTS TO TAG IN THAT VIEW
    public List<ElementOrLinkedElement> ElementsComb { get; set; }
    /// <summary>
    /// ONE CONFIGURATION SHARED BY ALL ELEMENTS IN THIS BATCH
    /// </summary>
    public TaggingConfiguration TagConfig { get; set; }
  }
}
