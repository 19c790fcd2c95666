/*
 * Three plain rebar kinds; not marked as flags, so values are not meant to combine.
 */
namespace AlriDex.Revit.SmartAssemblies.TMP.Rebars;

public enum RebarSystemType
{
    Rebar, RebarInSystemPath, RebarInSystemArea
}
