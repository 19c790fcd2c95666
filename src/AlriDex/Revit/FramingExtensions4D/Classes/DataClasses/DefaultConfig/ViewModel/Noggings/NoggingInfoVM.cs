using System.Text;
using AlriDex.Revit.FramingExtensions4D.Forms.RP;

namespace AlriDex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>
    /// One row of noggings; rows after the first are numbered in Roman numerals.
    /// </summary>
    public class NoggingInfoVM : IRuleParameterExtendedProvider
    {
        private static readonly int[] RomanValues = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
        private static readonly string[] RomanNumerals = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };

        public int Index { get; set; }
        public string TAG { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType { get; set; }
        public string DisplayName { get; set; }

        /// <summary>
        /// "" for the first row (index 0), else a space and the Roman numeral of the row number.
        /// </summary>
        public static string GetRomanNumberFromIndexSkipFirst(int index)
        {
            if (index == 0) return "";
            var roman = new StringBuilder(" ");
            int number = index + 1;
            for (int i = 0; i < RomanValues.Length; i++)
                for (; number >= RomanValues[i]; number -= RomanValues[i])
                    roman.Append(RomanNumerals[i]);
            return roman.ToString();
        }
    }
}
