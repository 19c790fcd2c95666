/*
 * Maps an assembly view type to one of three paired view directions (front/back, left/right or
 * top/bottom), or INVALID when nothing matches. The helper predicates are tried first, in order,
 * and the switch then covers the remaining named types.
 */
using AlriDex.Revit.FramingExtensions4D.Classes.WorkShop;

namespace AlriDex.Revit.SmartAssemblies.TMP;

public static class ViewTypeAbstarctUtilities
{
	public static ViewTypeAbstarct GetViewPosition(RevitAssemblyViewType assViewType)
	{
		if (assViewType.IsDetailSectionA())
			return ViewTypeAbstarct.FrontBack;

		if (assViewType.IsDetailSectionB())
			return ViewTypeAbstarct.LeftRight;

		if (assViewType.IsPlanDetail())
			return ViewTypeAbstarct.TopBottom;

		switch (assViewType)
		{
			case RevitAssemblyViewType.UNKNOWN2:
			case RevitAssemblyViewType.UNKNOWN3:
				return ViewTypeAbstarct.FrontBack;

			case RevitAssemblyViewType.PlanBottom:
			case RevitAssemblyViewType.PlanTop:
				return ViewTypeAbstarct.TopBottom;

			case RevitAssemblyViewType.UNKNOWN_MISSING_VIEW_REVERSED:
			case RevitAssemblyViewType.UNKNOWN_MISSING_VIEW_REVERSED_ALTERNATE:
				return ViewTypeAbstarct.LeftRight;

			// Unmatched types return INVALID rather than throwing, so callers must check for it.
			default:
				return ViewTypeAbstarct.INVALID;
		}
	}
}
