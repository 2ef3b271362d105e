using System.Globalization;

namespace PelriRia.SCF
{
    public class Culture
    {
        /// <summary>
        /// The separator of the current culture, which joins range references in the range text.
        /// </summary>
        public static string GetListSeparator()
        {
            return CultureInfo.CurrentCulture.TextInfo.ListSeparator;
        }
    }
}
