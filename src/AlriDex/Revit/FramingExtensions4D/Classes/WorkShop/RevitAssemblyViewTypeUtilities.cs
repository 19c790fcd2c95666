namespace AlriDex.Revit.FramingExtensions4D.Classes.WorkShop;

public static class RevitAssemblyViewTypeUtilities
{
    public static bool IsDetailSectionA(this RevitAssemblyViewType viewType) => viewType == RevitAssemblyViewType.DetailSectionA;

    public static bool IsDetailSectionB(this RevitAssemblyViewType viewType) => viewType == RevitAssemblyViewType.DetailSectionB;

    public static bool IsPlanDetail(this RevitAssemblyViewType viewType) => viewType == RevitAssemblyViewType.PlanDetail;
}
