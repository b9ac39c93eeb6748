/*
 * Finds a value for a type, falling back to the first key, in enumeration order, that the type is
 * assignable to.
 */
using System;
using System.Collections.Generic;


namespace Fenrario.Apex.Client.WPF.Mapping.Extensions
{
    internal static class TypeDictionaryExtensions
    {
        public static bool TryGetValueForType<T>(this Dictionary<Type, T> self, Type key, out T value)
        {
            if (self.TryGetValue(key, out value)) return true;

            foreach (var k in self.Keys)
            {
                if (!k.IsAssignableFrom(key)) continue;

                value = self[k];
                // The match is cached under the exact type so the next lookup hits directly, and
                // returning right after Add stops the loop from resuming over the changed
                // dictionary.
                self.Add(key, value);
                return true;
            }

            return false;
        }
    }
}
