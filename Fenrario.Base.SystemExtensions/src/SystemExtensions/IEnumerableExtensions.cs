using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Base.SystemExtensions
{
	/// <summary>
	///		Extensions for the <see cref="IEnumerable{TElement}"/> objects.
	/// </summary>
	public static class IEnumerableExtensions
	{
		/// <summary>
		///		Determines whether any pair of elements of a sequence matches a condition using <paramref name="predicate">predicate</paramref>  function.
		/// </summary>
		/// <typeparam name="TElement">Element type.</typeparam>
		/// <param name="source">A sequence to check.</param>
		/// <param name="predicate">Condition applied to each element and every element following it.</param>
		/// <returns><see langword="true"/> if any pair of elements passed the condition; otherwise <see langword="false"/>.</returns>
		public static bool AnyWithAny<TElement>(this IEnumerable<TElement> source, Func<TElement, TElement, bool> predicate)
		{
			// Each pair is tested once, earlier element first. For sequences that are not lists,
			// ElementAt re-enumerates the source, so the cost grows quadratically or worse.
			var count = source.Count();

			for (var i = 0; i < count; ++i)
			{
				var currentElement = source.ElementAt(i);

				// Starting at i + 1 means an element is never paired with itself.
				for (var j = i + 1; j < count; ++j)
				{
					if (predicate(currentElement, source.ElementAt(j)))
						return true;
				}
			}

			return false;
		}

		/// <summary>
		///		Returns all the items in <paramref name="self"/>, except the last n, where n is given by <paramref name="count"/>.
		/// </summary>
		/// <remarks>
		///		If <paramref name="count"/> is greater than or equal to the number of items in the sequence, an empty 
		///		sequence is returned.
		///		If <paramref name="count"/> is a negative value an exception is thrown. 
		/// </remarks>
		/// <example>
		///		// Example showing how to get all items except the last two items of a list of number
		///		var nums = new[] { 1, 2, 3, 4, 5 };
		///		foreach (var n in nums.Leave(2)) Console.WriteLine(n);
		///		
		///		// Output
		///		1
		///		2
		///		3
		/// </example>
		/// <typeparam name="T">Element type.</typeparam>
		/// <param name="self">Sequence.</param>
		/// <param name="count">Number of elements to leave out at end.</param>
		/// <returns>Sequence of <typeparamref name="T"/> that contains all items except the last n items.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="self"/> is null.</exception>
		/// <exception cref="ArgumentException"><paramref name="count"/> is less than 0.</exception>
		public static IEnumerable<T> Leave<T>(this IEnumerable<T> self, int count)
		{
			// This is an iterator, so these checks run on the first MoveNext, not when Leave is
			// called.
			if (self == null)
				throw new ArgumentNullException("self");
			if (count < 0)
				throw new ArgumentException("count");

			var buffer = new Queue<T>();
			using (var enumerator = self.GetEnumerator())
			{
				// Holds back the first count items; a shorter source yields nothing.
				while (count-- > 0 && enumerator.MoveNext())
					buffer.Enqueue(enumerator.Current);
				while (enumerator.MoveNext())
				{
					buffer.Enqueue(enumerator.Current);
					// Each new item pushes out the oldest held one. Example: 1..5 with count 2
					// holds 1 and 2, then yields 1, 2 and 3 as 3, 4 and 5 arrive.
					yield return buffer.Dequeue();
				}
			}
		}

		/// <summary>
		///		Performs the specified action on each element of the <see cref="IEnumerable{TElement}"/>.
		/// </summary>
		/// <typeparam name="TElement">Element type.</typeparam>
		/// <param name="source">The sequence with elements to perform action.</param>
		/// <param name="action">The <see cref="Action{TElement}"/> delegate to perform on each element of the <see cref="IEnumerable{TElement}"/>.</param>
		public static void ForEach<TElement>(this IEnumerable<TElement> source, Action<TElement> action)
		{
			// Runs eagerly and stops at the first exception thrown by the action.
			foreach (var element in source)
				action(element);
		}

		/// <summary>
		///		String representation of a sequence.
		/// </summary>
		/// <remarks>
		///		By default, instead of explicitly converting all items to strings, this method
		///		calls Object.ToString() on them. To provide custom formatting or to handle
		///		null values, use the overload of the method and specifiy <paramref name="elementString"/>
		///		function.
		/// </remarks>
		/// <typeparam name="TElement">Type of sequence items.</typeparam>
		/// <param name="source">Sequence to stringify.</param>
		/// <param name="separator">Separator to insert in between items.</param>
		/// <param name="elementString">Delegate to convert items.</param>
		/// <returns></returns>
		public static string ToString<TElement>(this IEnumerable<TElement> source, string separator, Func<TElement, string> elementString = null)
		{
			if (source == null)
				throw new ArgumentNullException("source");
			// The default converter throws NullReferenceException on null elements.
			if (elementString == null)
				elementString = e => e.ToString();
			var stringArray = source.Select(item => elementString(item)).ToArray();
			return string.Join(separator, stringArray);
		}

		/// <summary>
		///		Gets the only element of a sequence or a default value if sequence is empty.
		/// </summary>
		/// <remarks>
		///		If the source variable is empty or contains more than one element, the singleItem variable will be set to
		///		the default value and <see langword="false"/> is returned.
		/// </remarks>
		/// <typeparam name="TElement">Type of sequence item.</typeparam>
		/// <param name="source">Sequence to get single element from.</param>
		/// <param name="singleItem">The only element of a sequence.</param>
		/// <returns>Returns <see langword="true"/> if element was found, otherwise <see langword="false"/>.</returns>
		public static bool TryGetSingle<TElement>(this IEnumerable<TElement> source, out TElement singleItem)
		{
			// The out value stays default on every false path.
			singleItem = default(TElement);

			var sourceIter = source.GetEnumerator();
			if (sourceIter.MoveNext())
			{
				var firstElem = sourceIter.Current;
				// A second successful MoveNext means more than one element. Only two items are
				// ever read, so long or endless sequences still return.
				if (!sourceIter.MoveNext())
				{
					singleItem = firstElem;
					return true;
				}
			}
			return false;
		}

		public static TimeSpan Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, TimeSpan> selector)
		{
			// Ticks are summed as long in checked arithmetic, so an overflow throws
			// OverflowException instead of wrapping.
			return TimeSpan.FromTicks(source.Sum(sourceElement => selector(sourceElement).Ticks));
		}


		/// <summary>
		/// Splits the source collection to batches by given number of elements in each batch
		/// </summary>
		/// <typeparam name="TElement">type of the elements in the source collection</typeparam>
		/// <param name="source">source collection to split by batches</param>
		/// <param name="batchSize">filter defining the max size of the single batch. If source collection 
		/// has not reached the max batch size the last batch with the remainder is returned</param>
		/// <returns>batches of collection elements</returns>
		public static IEnumerable<IEnumerable<TElement>> Batch<TElement>(this IEnumerable<TElement> source, int batchSize)
		{
			// The bucket is allocated lazily, so an empty source yields no batches at all.
			TElement[] bucket = null;
			var count = 0;

			foreach (var item in source)
			{
				if (bucket == null)
					bucket = new TElement[batchSize];

				bucket[count++] = item;

				if (count != batchSize)
					continue;

				// A new bucket is started after each yield, so a batch already handed out is never
				// overwritten. The Select wrapper hides the array from callers.
				yield return bucket.Select(x => x);

				bucket = null;
				count = 0;
			}

			// The last partial batch is trimmed to the items actually filled.
			if (bucket != null && count > 0)
				yield return bucket.Take(count);
		}

		public static HashSet<TSource> ToHashSet<TSource>(this IEnumerable<TSource> source, IEqualityComparer<TSource> comparer = null)
		{
			// A null comparer gives the default equality comparer; duplicates collapse.
			return new HashSet<TSource>(source, comparer);
		}
	}
}
