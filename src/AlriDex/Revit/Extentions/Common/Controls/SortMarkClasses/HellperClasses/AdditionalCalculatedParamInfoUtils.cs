/*
 * Fixed GUID strings serve as uids for entries that are not real parameters: a by-configuration
 * choice, a create-new-shared-parameter item and a calculated sort mark number. Factory methods
 * build entries carrying these uids with translated captions, and string extensions test a uid
 * against them so callers can tell these entries apart from real parameters.
 */
using AlriDex.BimCore.Enums;
using AlriDex.BimCore.Models.Parameters;
using AlriDex.ElementExtentions;
using AlriDex.Revit.Extentions.Utilities;
using Autodesk.Revit.DB;

namespace AlriDex.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses
{
public static class AdditionalCalculatedParamInfoUtils
{
  /// <summary>
  /// The uppercase spelling matters, because the checks below compare against this exact text.
  /// </summary>
  public static string ByConfigParamGuid =
    "6D0E0173-3C21-4896-B996-9FB0F8EF743B";

  public static string CreateSharedParamGuid =
    "9F2B2CB6-2F4E-4915-B0DB-F47B31083911";

  public static string CalculatedSortMarkParamGuid =
    "954C61B0-1066-4FE2-89EE-4832D32C8857";

  public static ParamInfo ConstructByConfigurationParamInfo() =>
    new(ByConfigParamGuid,
      TranslationUtilities.GetText("globalCaptionParameterByConfiguration",
        "<Select Predefined Configuration with Parameter>"));

  public static ParamInfo ConstructCreateSharedParamParamInfo() =>
    new(CreateSharedParamGuid,
      TranslationUtilities.GetText("globalCaptionCreateNewSharedParameterItem",
        "<Create New Shared Parameter>"));

  /// <summary>
  /// Uses the same uid and caption as the ParamInfo above, but as a ParameterInfo with no storage
  /// type, marked virtual.
  /// </summary>
  public static ParameterInfo ConstructCreateSharedParamParameterInfo() =>
    new ParameterInfo(
      TranslationUtilities.GetText("globalCaptionCreateNewSharedParameterItem",
        "<Create New Shared Parameter>"),
      StorageType.None)
    {
      Virtual = true, Uid = CreateSharedParamGuid
    };

  /// <summary>
  /// Integer-typed, read-only and marked as calculated, so this entry is treated as a computed
  /// number rather than an editable parameter.
  /// </summary>
  public static ParamInfo ConstructSortMarkNumberParameterData() =>
    new()
    {
      Uid = CalculatedSortMarkParamGuid,
      Name = TranslationUtilities.GetText("globalCaptionSortMarkNumber",
        "Sort Mark Number"),
      Source = ParameterSource.Calculated,
      ParamStorageType = StorageType.Integer,
      IsReadOnly = true
    };

  /// <summary>
  /// A null uid gives false. String == is ordinal and case-sensitive, so a lowercase spelling of
  /// the same GUID does not match.
  /// </summary>
  public static bool IsByConfigParam(this string uid) => uid == ByConfigParamGuid;
  
  public static bool IsCreateSharedParamGuid(this string uid) =>
    uid == CreateSharedParamGuid;

  public static bool IsCalculatedSortMarkParamGuid(this string uid) =>
    uid == CalculatedSortMarkParamGuid;
}
}
