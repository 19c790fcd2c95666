/*
 * Bit flags Opening, Hole and Cut can combine; INVALID is zero, meaning none set.
 */
namespace AlriDex.Revit.SmartAssemblies.TMP.DimensionSystem;

[Flags]
public enum TypeOfCut
{
    INVALID,

    Opening = 1,
    Hole = 2,
    Cut = 4,
}
