/*
 * Substring helpers that clamp lengths or fall back to "" rather than throw on short text.
 */
using System;

namespace Obsalin
{
    public static class StringHelper
    {
        public static string Left(string text, int length)
        {
            // The length is clamped to 0..text.Length, so Left("abc", 5) gives "abc" and a
            // negative length gives "".
            return text.Substring(0, Math.Max(0, Math.Min(length, text.Length)));
        }

        public static string Right(string text, int length)
        {
            return text.Substring(text.Length - Math.Max(0, Math.Min(length, text.Length)));
        }

        /// <summary>The text between the first start and the end after it, or "" when either is missing.</summary>
        public static string GetBetween(string text, string start, string end)
        {
            var from = text.IndexOf(start, StringComparison.Ordinal);
            if (from < 0) return "";
            from += start.Length;
            // The end is searched for only after the start, so GetBetween("a[b]c[d]", "[", "]")
            // gives "b".
            var to = text.IndexOf(end, from, StringComparison.Ordinal);
            return to < 0 ? "" : text.Substring(from, to - from);
        }
    }
}
