/*
 * Declares the contract for supplying filtered suggestions, plus an option for placing an icon
 * left or right.
 */
using System.Collections;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace AlriDex.Wpf.Controls.CustomControls.TextBoxes
{
    public interface ISuggestionProvider
    {
        IEnumerable GetSuggestions(string filter);
    }

    public enum IconPlacement
    {
        Left,
        Right
    }
}
