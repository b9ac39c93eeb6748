/*
 * Adds each item to the set and returns how many were actually new.
 */
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Base.SystemExtensions
{
    public static class HashSetExtensions
    {
        public static int AddRange<T>(this HashSet<T> self, IEnumerable<T> items)
        {
            return items.Count(self.Add);
        }
    }
}
