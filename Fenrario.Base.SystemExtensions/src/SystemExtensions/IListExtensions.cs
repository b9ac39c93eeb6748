using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Base.SystemExtensions
{
	/// <summary>
	///		Extensions for the <see cref="IList{TElement}"/> objects.
	/// </summary>
	public static class IListExtensions
	{
		/// <summary>
		///		Searches a sorted list for an element that compares equal to <paramref name="key"/>.
		/// </summary>
		/// <returns>The index of the element found; otherwise the bitwise complement of the index of the first element greater than <paramref name="key"/>.</returns>
		public static int BinarySearch<TElement, TKey>(this IList<TElement> source, TKey key) where TElement : IComparable<TKey>
		{
			var low = 0;
			var high = source.Count - 1;

			while (low <= high)
			{
				// Written this way so that low + high cannot overflow int.
				var mid = low + ((high - low) >> 1);
				var compare = source[mid].CompareTo(key);

				if (compare == 0)
					return mid;

				if (compare < 0)
					low = mid + 1;
				else
					high = mid - 1;
			}

			// The complement is negative for a miss, and complementing it again gives the
			// insertion index. An empty list returns -1.
			return ~low;
		}

		/// <summary>
		///		Determines whether two lists hold equal elements in the same order (two null lists are equal).
		/// </summary>
		public static bool FullyEquals<TElement>(this IList<TElement> source, IList<TElement> other)
		{
			if (ReferenceEquals(source, other))
				return true;

			// Differing counts end the check before any element is compared.
			if (source == null || other == null || source.Count != other.Count)
				return false;

			return source.SequenceEqual(other);
		}
	}
}
