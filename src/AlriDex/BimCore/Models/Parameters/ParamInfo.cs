/*
 * Holds one parameter's listing data in settable properties; the two-argument constructor fills
 * only Uid and Name, and leaves the other properties at their defaults.
 */
using AlriDex.BimCore.Enums;
using Autodesk.Revit.DB;

namespace AlriDex.BimCore.Models.Parameters
{
    /// <summary>
    /// A parameter as the parameter lists show it.
    /// </summary>
    public class ParamInfo
    {
        public ParamInfo()
        {
        }

        public ParamInfo(string uid, string name)
        {
            Uid = uid;
            Name = name;
        }

        public string Uid { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Defaults to Calculated, the enum's only member.
        /// </summary>
        public ParameterSource Source { get; set; }
        public StorageType ParamStorageType { get; set; }
        public bool IsReadOnly { get; set; }
    }
}
