using System.Diagnostics;

namespace Ac.Mui
{
    /// <summary>
    /// Reports what a command is doing, one line at a time, to the trace listeners.
    /// </summary>
    public static class MuiProgress
    {
        public static void Status(string text) => Trace.WriteLine(text);
    }
}
