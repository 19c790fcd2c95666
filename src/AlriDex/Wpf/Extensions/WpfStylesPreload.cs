namespace AlriDex.Wpf.Extensions
{
    /// <summary>
    /// Shares its name with AlriDex.Wpf.Styles.WpfStylesPreload, so a file importing both
    /// namespaces must name it in full.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
