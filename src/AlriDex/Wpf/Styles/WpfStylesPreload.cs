namespace AlriDex.Wpf.Styles
{
    /// <summary>
    /// Shares its name with AlriDex.Wpf.Extensions.WpfStylesPreload, so a file importing both
    /// namespaces must name it in full.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
