namespace libmpv.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// True for null or an empty string.
        /// </summary>
        public static bool IsNullOrEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// The length characters from startIndex, with no checks of its own.
        /// </summary>
        public static string UnsafeSubstring(this string value, int startIndex, int length)
        {
            return value.Substring(startIndex, length);
        }
    }
}
