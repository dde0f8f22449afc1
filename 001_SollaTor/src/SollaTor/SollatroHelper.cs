using System.Globalization;

namespace SollaTor
{
    public class SollatroHelper
    {
        /// <summary>
        /// Converts 64.00 as 64,00
        /// </summary>
        /// <param name="amount"></param>
        /// <returns></returns>
        public static string FormatWithDecimalSeperator(decimal amount)
        {
            return amount.ToString("0.00", CultureInfo.CreateSpecificCulture("tr-TR"));
        }

        /// <summary>
        /// Converts 64,00 as 6400
        /// </summary>
        /// <param name="amount"></param>
        /// <returns></returns>
        public static string FormatWithoutDecimalSeperator(decimal amount)
        {
            int integerPart = (int)(amount * 100);
            return integerPart.ToString();
        }
    }
}
