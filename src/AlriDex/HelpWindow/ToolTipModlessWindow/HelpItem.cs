/*
 * Declares HelpItem, a public class with no members or state.
 */
namespace AlriDex.HelpWindow.ToolTipModlessWindow
{
    public class HelpItem
    {
    }
}
