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
            return new string(self.Where(c => !chars.Contains(c)).ToArray());
        }
    }
}
