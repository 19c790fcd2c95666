/*
 * Declares ElementOrLinkedElement, a public class with no members or state.
 */
namespace AlriDex.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers
{
    public class ElementOrLinkedElement
    {
    }
}
