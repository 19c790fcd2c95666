namespace AlriDex.Wpf.Controls
{
    /// <summary>
    /// Shares its name with AlriDex.Wpf.Common.Preload, so a file importing both namespaces must
    /// name it in full.
    /// </summary>
    public class Preload
    {
    }
}
