using Autodesk.Revit.DB;

namespace AlriDex.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingParameterUtils
    {
        /// <summary>
        /// Writes the text to the element's parameter of that name; a null value, or a parameter
        /// that is missing or read-only, writes nothing.
        /// </summary>
        public static void SetParameterValue(Element element, string parameterName, string value)
        {
            if (value == null) return;
            Parameter parameter = element.LookupParameter(parameterName);
            if (parameter == null || parameter.IsReadOnly) return;
            parameter.Set(value);
        }
    }
}
