using System;

namespace OneLicense
{
    internal static class StringExtensions
    {
        internal static string ReplaceFirst(this string text, string search, string replace)
        {
            // IndexOf(string) compares using the current culture. An empty search matches at 0, so
            // replace is put in front.
            var position = text.IndexOf(search);

            if (position < 0)
            {
                return text;
            }

            return text.Substring(0, position) + replace + text.Substring(position + search.Length);
        }
        
        /// <summary>
        /// Replaces String.IsNullOrWhiteSpace, which is not available in .NET Framework 2.0.
        /// </summary>
        /// <param name="value">The string value.</param>
        /// <returns>true iff the value is null or white space, false otherwise.</returns>
        internal static bool IsNullOrWhiteSpace(string value)
        {
            // Null counts as white space, and so does "" because the loop never runs.
            if (value != null)
            {
                // Checking if valid character in a loop is faster than doing value.Trim().Length == 0
                for (int i = 0; i < value.Length; i++)
                {
                    if (!Char.IsWhiteSpace(value[i]))
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }
}
