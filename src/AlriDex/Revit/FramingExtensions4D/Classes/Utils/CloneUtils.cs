using System.IO;
using System.Xml.Serialization;

namespace AlriDex.Revit.FramingExtensions4D.Classes.Utils
{
    public static class CloneUtils
    {
        /// <summary>
        /// A deep copy made by writing the object with XmlSerializer and reading it back.
        /// </summary>
        public static T CloneXML<T>(this T source)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.Serialize(stream, source);
                stream.Position = 0;
                return (T)serializer.Deserialize(stream);
            }
        }
    }
}
