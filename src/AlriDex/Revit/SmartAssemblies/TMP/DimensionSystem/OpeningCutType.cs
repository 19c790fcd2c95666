/*
 * Bit flags Front, Horizontal and Vertical can combine; INVALID is zero, meaning none set.
 */
namespace AlriDex.Revit.SmartAssemblies.TMP.DimensionSystem;

[Flags]
public enum OpeningCutType
{
    INVALID,

    Front = 1, Horizontal = 2, Vertical = 4
}
