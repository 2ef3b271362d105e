using System;

namespace PelriRia.SCF
{
    /// <summary>
    /// Distance measure between two strings
    /// </summary>
    public class Distance
    {
        /// <summary>
        /// Levenshtein distance function
        /// Define the absolute distance between two strings
        /// </summary>
        /// <param name="s">String</param>
        /// <param name="t">String</param>
        public static int LD(string s, string t)
        {
            // Both strings must be non-null, since Length is read first and a null throws
            // NullReferenceException.
            int n = s.Length;
            int m = t.Length;
            var d = new int[n + 1, m + 1];

            // Step 1
            if (n == 0)
            {
                // An empty s takes m insertions to become t, e.g. LD("", "abc") = 3.
                return m;
            }

            if (m == 0)
            {
                return n;
            }

            // Step 2
            for (int i = 0; i <= n; d[i, 0] = i++)
            {
            }

            // Row 0 and column 0 hold the cost of building each prefix from nothing, e.g. d[0, 3]
            // = 3.
            for (int j = 0; j <= m; d[0, j] = j++)
            {
            }

            // Step 3
            for (var i = 1; i <= n; i++)
            {
                //Step 4
                for (var j = 1; j <= m; j++)
                {
                    // Step 5
                    var cost = (t.Substring(j - 1, 1) == s.Substring(i - 1, 1) ? 0 : 1);

                    // Step 6
                    d[i, j] = Math.Min(Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1), d[i - 1, j - 1] + cost);
                }
            }

            // Step 7
            return d[n, m];
        }

        /// <summary>
        /// Levenshtein distance function
        /// define if the absolute distance between two strings is <= distance
        /// </summary>
        /// <param name="s">String</param>
        /// <param name="t">String</param>
        public static bool absLD(string s, string t, int distance)
        {
            // if the string length is slightly different, then disregard!
            if (Math.Abs(s.Length - t.Length) > distance)
            {
                // The length gap is a lower bound on the edit distance, so LD is skipped. For
                // example, "ab" against "abcde" with distance 2 has a gap of 3.
                return false;
            }

            // Step 1
            return LD(s, t) <= distance;
        }

        /// <summary>
        /// Levenshtein distance function
        /// Define if the relative distance between two strings is <= extended percentage
        /// </summary>
        /// <param name="s">String</param>
        /// <param name="t">String</param>
        /// <param name="p">Percentage</param>
        public static bool percentLD(string s, string t, double p)
        {
            // The length gap is a lower bound on LD, so it is tested first as a cheap filter.
            double dx = Math.Abs(s.Length - t.Length);

            // Step 1
            double m = Math.Max(s.Length, t.Length);

            // if the string length is slightly different, then disregard!
            if (m == 0)
            {
                // Two empty strings would divide by zero below, so they never count as a match,
                // whatever p is.
                return false;
            }

            // This is a percentage of the longer length, e.g. "cat" against "cart" gives 1 / 4 *
            // 100 = 25.
            var px = (dx / m) * 100;
            if (px > p)
            {
                return false;
            }

            // Step 1
            double d = LD(s, t);

            // Step 2
            var r = d / m;

            // Step 3
            return (r * 100) <= p;
        }
    }
}
