using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Base.SystemExtensions
{
	/// <summary>
	///		Extensions for the <see cref="ICollection{TElement}"/> objects.
	/// </summary>
	public static class ICollectionExtensions
	{
		/// <summary>
		///		Adds an item to the collection if it is unique.
		/// </summary>
		/// <typeparam name="TElement">Element type.</typeparam>
		/// <param name="source">Collection to add item.</param>
		/// <param name="item">Item to be added.</param>
		/// <param name="comparer">An <see cref="IEqualityComparer{TElement}"/> that will be used for comparison.</param>
		/// <returns>Returns <see langword="true"/> when item was added otherwise returns <see langword="false"/>.</returns>
		public static bool AddIfUnique<TElement>(this ICollection<TElement> source, TElement item, IEqualityComparer<TElement> comparer = null)
		{
			// Without a comparer, the collection's own Contains (and its own equality rules) is
			// used; with one, the check becomes a linear scan through LINQ.
			if ((comparer == null && source.Contains(item))
				|| (comparer != null && source.Contains(item, comparer))) return false;
			source.Add(item);
			return true;
		}
	}
}
