using Autodesk.Revit.DB;

namespace AlriDex.ElementExtentions
{
    /// <summary>
    /// A parameter by name and storage type; a virtual one stands for an entry that no element holds.
    /// </summary>
    public class ParameterInfo
    {
        public ParameterInfo(string name, StorageType storageType)
        {
            Name = name;
            StorageType = storageType;
        }

        public string Name { get; }
        public StorageType StorageType { get; }
        public bool Virtual { get; set; }
        public string Uid { get; set; }
    }
}
