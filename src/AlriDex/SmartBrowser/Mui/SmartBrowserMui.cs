/*
 * Wraps the Ac.Mui localization helpers so that text lookups are made against this assembly.
 */
using System.Runtime.CompilerServices;
using Ac.Mui;
using System.Windows.Forms;

namespace AlriDex.SmartBrowser.Mui
{
    public class SmartBrowserMuiHack
    {
        public SmartBrowserMuiHack() { }
    }

    public static class SmartBrowserMui
    {
        /// <summary>
        /// Kept out of line so GetExecutingAssembly reports this assembly even when called from
        /// another one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string mlCode, string defaultValue = "") =>
            Localization.GetString(System.Reflection.Assembly.GetExecutingAssembly(), mlCode, defaultValue);

        public static void SetControlsText(Control container) =>
            Localization.SetControlsText(container);
    }
}
