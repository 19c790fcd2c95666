namespace AlriDex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes
{
    /// <summary>
    /// A member type as a layered opening configuration stores it.
    /// </summary>
    public class SerializedType : CommonTypeInfoBase
    {
    }
}
