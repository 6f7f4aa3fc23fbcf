/*
 * Extracts year and quarter tokens from free-form period names with regular expressions, returning
 * the matched text, or "" when nothing matches.
 */
using System.Security.Cryptography;
using System.Text.RegularExpressions;


namespace CSDataLib
{
    public class DataUtility
    {
        public static string GetYearFromPeriodName(string targetPeriodName)
        {
            Match m = null;
            // Tries four digits that start at a word boundary, then four that end at one. For
            // example, "FY20191" fails the first pattern and yields "0191" from the second.
            m = Regex.Match(targetPeriodName, @"(?<year>\b[0-9]{4})", RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);
            if (m.ToString() == "")
            {
                m = Regex.Match(targetPeriodName, @"(?<year>[0-9]{4}\b)", RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);
            }
            return m.ToString();
        }


        public static string GetQuarterFromPeriodName(string targetPeriodName)
        {
            Match m = null;
            // IgnoreCase lets "q3" match and be returned in lower case. "2019Q3" fails the
            // leading-boundary pattern and yields "Q3" from the trailing one.
            m = Regex.Match(targetPeriodName, @"(?<quarter>\bQ[0-9]{1})", RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);
            if (m.ToString() == "")
            {
                m = Regex.Match(targetPeriodName, @"(?<quarter>Q[0-9]{1}\b)", RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);
            }
            return m.ToString();
        }
    }
}
