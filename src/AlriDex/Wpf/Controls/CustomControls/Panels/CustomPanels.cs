/*
 * Defines the options for scroll direction and item spacing used by the custom panels.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlriDex.Wpf.Controls.CustomControls.Panels
{
    public enum ScrollDirection
    {
        Vertical,
        Horizontal
    }

    public enum SpacingMode
    {
        None,
        Uniform,
        BetweenItemsOnly,
        StartAndEndOnly
    }
}
