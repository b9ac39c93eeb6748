using System.Linq;

namespace Fenrario.Base.SystemExtensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Returns the string without any of the given characters.
        /// </summary>
        public static string RemoveChars(this string self, params char[] chars)
        {
            // Keeps the remaining characters in their original order; an empty chars array returns
            // a copy of the whole string.
            return new string(self.Where(c => !chars.Contains(c)).ToArray());
        }

        /// <summary>
        /// Returns the format string with its format items replaced by the arguments, as string.Format does.
        /// </summary>
        public static string Format(this string self, params object[] args)
        {
            return string.Format(self, args);
        }
    }
}
