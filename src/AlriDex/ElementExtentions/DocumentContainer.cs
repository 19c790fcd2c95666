using Autodesk.Revit.UI;

namespace AlriDex.ElementExtentions
{
    /// <summary>
    /// The document a tool works in, handed on as one object.
    /// </summary>
    public class DocumentContainer
    {
        public DocumentContainer(UIDocument uiDoc)
        {
            UiDoc = uiDoc;
        }

        public UIDocument UiDoc { get; }
    }
}
