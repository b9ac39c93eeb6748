using System;
using System.Collections.Generic;

namespace Fenrario.Base.SystemExtensions
{
	/// <summary>
	///		Extensions for the <see cref="IDictionary{TKey,TValue}"/> objects.
	/// </summary>
	public static class IDictionaryExtensions
	{
		/// <summary>
		///		Gets the value associated with the specified key.
		///		If key doesn't exist in the dictionary new value (using <paramref name="valueFactory"/>) is added.
		/// </summary>
		/// <typeparam name="K">Key type.</typeparam>
		/// <typeparam name="V">Value type.</typeparam>
		/// <param name="self">Dictionary.</param>
		/// <param name="key">Key used to look up value in the dictionary.</param>
		/// <param name="valueFactory">Factory used to create new value if key was not found.</param>
		/// <returns>Returns found or created value.</returns>
		public static V GetOrAdd<K, V>(this IDictionary<K, V> self, K key, Func<K, V> valueFactory)
		{
			V val;
			// The factory runs only when the key is missing and receives that key. The lookup and
			// the add are separate calls, not one atomic step.
			if (!self.TryGetValue(key, out val))
				self.Add(key, val = valueFactory(key));
			return val;
		}

		/// <summary>
		///		Gets the value associated with the specified key.
		///		If key doesn't exist in the dictionary new <paramref name="defaultValue"/> is added.
		/// </summary>
		/// <typeparam name="K">Key type.</typeparam>
		/// <typeparam name="V">Value type.</typeparam>
		/// <param name="self">Dictionary.</param>
		/// <param name="key">Key used to look up or create value in the dictionary.</param>
		/// <param name="defaultValue">Default value that will be created if key doesn't exist in the dictionary.</param>
		/// <returns>Returns found or default value.</returns>
		public static V GetOrAdd<K, V>(this IDictionary<K, V> self, K key, V defaultValue)
		{
			V val;
			// The stored value is returned. For a reference type, every key added this way with
			// the same argument shares that one instance.
			if (!self.TryGetValue(key, out val))
				self.Add(key, val = defaultValue);
			return val;
		}
	}
}
