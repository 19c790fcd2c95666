/*
 * Configures a side-faces tab the same way as the end-faces tab, differing only in its tag and its
 * image base name.
 */
using AlriDex.CommonControls.UI.TreeConfiguration.Classes;
using AlriDex.Revit.FramingExtensions4D.Classes.Utils;
using AlriDex.Wpf.Extensions.EventsHandlers.WeakAction;
using System.Runtime.InteropServices;

namespace AlriDex.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointSideFacesTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Imports GDI's DeleteObject, which releases a GDI object handle and returns false if the
        /// handle is invalid or still selected into a device context.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(System.IntPtr hObject);

        public PointSideFacesTab(
            WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
            WeakFunc<bool> canAddTab,
            WeakFunc<bool> canRemoveTab)
          : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "PointSideFacesTab";

            // Joins the pack URI prefix for the Tabs images folder with the file name
            // LocalizedFileNameProvider returns for PointSideFacesTree_Tab1_2D_X.png.
            TabInnerImage = "pack://application:,,,/AlriDex.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" +
                LocalizedFileNameProvider.GetLocalizedFileName("PointSideFacesTree_Tab1_2D_X.png");
        }
    }
}
