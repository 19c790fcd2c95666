using System;

namespace AlriDex.Utilities
{
    public static class StringUtils
    {
        /// <summary>
        /// Whether the text starts with the given left part, compared ordinally.
        /// </summary>
        public static bool CompareByLeft(this string text, string left) =>
            text.StartsWith(left, StringComparison.Ordinal);
    }
}
