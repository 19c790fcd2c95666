namespace AlriDex.Wpf.Common
{
    /// <summary>
    /// Shares its name with AlriDex.Wpf.Controls.Preload, so a file importing both namespaces must
    /// name it in full.
    /// </summary>
    public class Preload
    {
    }
}
