/*
 * Holds a Revit Element together with a KeyValue so both travel as one object.
 */
using Autodesk.Revit.DB;
using AlriDex.ElementExtentions.StorageClasses;

namespace AlriDex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util {
    public class ElementAndKeyValue {
        public Element Element;
        public KeyValue KeyValue;

        /// <summary>
        /// Stores both arguments as given, without null checks.
        /// </summary>
        public ElementAndKeyValue(Element element, KeyValue keyValue) {
            Element = element;
            KeyValue = keyValue;
        }
    }
}
