/*
 * Declares an empty public class KeyValue with no members or state.
 */
namespace AlriDex.ElementExtentions.StorageClasses
{
    public class KeyValue
    {
    }
}
