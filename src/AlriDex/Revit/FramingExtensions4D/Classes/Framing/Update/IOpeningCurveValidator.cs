using Autodesk.Revit.DB;

namespace AlriDex.Revit.FramingExtensions4D.Classes.Framing.Update
{
    /// <summary>
    /// Decides which curves of an opening's outline are framed.
    /// </summary>
    public interface IOpeningCurveValidator
    {
        bool IsCurveValidForFrame(Curve c);
    }
}
