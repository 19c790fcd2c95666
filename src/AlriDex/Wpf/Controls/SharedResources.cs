using System.Windows;

namespace AlriDex.Wpf.Controls
{
    public static class SharedResources
    {
        /// <summary>
        /// The application's resource of that key, or null.
        /// </summary>
        public static object GetResource(string key) => Application.Current?.TryFindResource(key);
    }
}
