using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Base.SystemExtensions
{
	/// <summary>
	///	ArrayExtensions methods
	/// </summary>
	public static class ArrayExtensions
	{
		/// <summary>
		///	Populate each array element with the specified value
		/// </summary>
		/// <param name="source">The array for populate</param>
		/// <param name="value">The value to be placed in each array element</param>
		public static void Populate<TElement>(this TElement[] source, TElement value)
		{
			// For reference types every slot ends up holding the same instance.
			for (int i = 0; i < source.Length; i++)
				source[i] = value;
		}

		/// <summary>
		///	Populate each array element with the specified value
		/// </summary>
		/// <param name="source">The array for populate</param>
		/// <param name="func">The function used to generate elements of the array</param>
		public static void Populate<TElement>(this TElement[] source, Func<TElement> func)
		{
			// The factory runs once per element in index order, so each slot can get its own
			// instance.
			for (int i = 0; i < source.Length; i++)
				source[i] = func();
		}

		/// <summary>
		///	Returns collection of the source elements in a reverse order
		/// </summary>
		/// <param name="source">The source array</param>
		/// <returns>A collection of the source elements in a reverse order</returns>
		public static IEnumerable<TElement> ReverseOrder<TElement>(this TElement[] source)
		{
			// No args checking: throw NullReferenceException if the source is null
			for (int arrayIx = source.Length - 1; arrayIx >= 0; --arrayIx)
				yield return source[arrayIx];

		}

		/// <summary>
		/// Distributes input array evenly (with given precision) on specified count of arrays
		/// </summary>
		/// <example>
		/// <![CDATA[
		/// new double[] {7.71, 3.93, 11.4}.DistributeEvenly(2, 1)
		/// // result[0] == { 3.8, 1.9, 5.7 }
		/// // result[1] == { 3.9, 2.0, 5.7 }
		/// ]]>
		/// </example>
		/// <param name="divisor">division</param>
		/// <param name="precision">count of fractional digits after decimal point</param>
		/// <returns>Array of arrays filled with values</returns>
		public static double[][] DistributeEvenly(this double[] values, int divisor, int precision)
		{
			// Each value is split separately: every array gets the floored share, then leftover
			// whole units go to the lowest-index arrays first. Example: 7.71 over 2 at precision 1
			// floors 3.855 to 3.8 each, leaves 0.11, gives one 0.1 to result[0], and drops the
			// final 0.01.
			int valIdx;
			int valsLen = values.Length;
			double[][] result = new double[divisor][];
			for (int i = 0; i < divisor; i++)
				result[i] = new double[valsLen];
			// Smallest unit handed out, e.g. precision 2 gives 0.01.
			double oneCentOfPrecision = Math.Pow(0.1, precision);

			for (valIdx = 0; valIdx < valsLen; valIdx++)
			{
				double eqPart = (values[valIdx] / divisor).FloorToPrecision(precision); // divide evenly by floor
				for (int resI = 0; resI < divisor; resI++)
					result[resI][valIdx] = eqPart;

				double remainder = values[valIdx] - (eqPart * divisor);
				// GTEQ allows for float error, so a remainder computed as 0.0999999 still counts
				// as a full 0.1.
				for (int resIdx = 0; remainder.GTEQ(oneCentOfPrecision); remainder -= oneCentOfPrecision, resIdx++)
					result[resIdx][valIdx] += oneCentOfPrecision;
			}
			return result;
		}

		/// <summary>
		/// Distributes the first three input values (with given precision) according to the specified non-zero percents
		/// </summary>
		/// <param name="values">values to distribute</param>
		/// <param name="percents">shares (as fractions of one) of each part; zero shares are skipped</param>
		/// <param name="precision">count of fractional digits after decimal point</param>
		/// <returns>Array with a row for each non-zero percent and a column for each distributed value</returns>
		public static double[,] DistributeByPercents(this double[] values, double[] percents, int precision)
		{
			double oneCentOfPrecision = Math.Pow(0.1, precision);
			// Keeps the indexes of positive shares in their original order; each becomes one row
			// of the result.
			int[] nonZeroPercents = percents.Select((v, i) => new { v, i })
				.Where(x => x.v > 0)
				.Select(x => x.i)
				.ToArray();

			int numberOfNonZeroPercents = nonZeroPercents.Length;

			// Only the first three values are distributed, so values must hold at least three
			// elements.
			double[,] results = new double[numberOfNonZeroPercents, 3];

			for (int valIdx = 0; valIdx < 3; valIdx++)
			{
				double remainder = values[valIdx];

				int i = 0;
				foreach (int percentIdx in nonZeroPercents)
				{
					double percent = percents[percentIdx];
					// Flooring each share keeps the sum of the shares at or below a non-negative
					// value.
					double prt = (values[valIdx] * percent).FloorToPrecision(precision); // divide evenly by floor
					remainder -= prt;

					results[i, valIdx] = prt;
					++i;
				}

				// Leftover units go one at a time to the share furthest below its target, relative
				// to its own percent. Example: 10 at precision 0 with 0.25, 0.25, 0.5 floors to 2,
				// 2, 5 with 1 left; errors are 0.2, 0.2, 0, and the first 0.2 wins, giving 3, 2,
				// 5.
				while (remainder.GTEQ(oneCentOfPrecision))
				{
					double max = 0;
					// Ties and all-zero errors go to the lowest row, because the comparison is
					// strict.
					int maxIx = 0;

					i = 0;
					for (i = 0; i < numberOfNonZeroPercents; i++)
					{
						double percent = percents[nonZeroPercents[i]];
						double error = ((percent - results[i, valIdx] / values[valIdx]) / percent);
						if (error > max)
						{
							maxIx = i;
							max = error;
						}
					}

					results[maxIx, valIdx] += oneCentOfPrecision;
					remainder -= oneCentOfPrecision;
				}
			}

			return results;
		}

		/// <summary>
		/// Indicates whether the specified array is <see langword="null"/> or has a length of 0
		/// </summary>
		/// <param name="array">The array to test</param>
		/// <returns><see langword="true"/> if the array parameter is <see langword="null"/> or has a length of 0; otherwise, <see langword="false"/></returns>
		public static bool IsNullOrEmpty(this Array array)
		{
			return (array == null || array.Length == 0);
		}

		/// <summary>
		/// Indicates whether the specified array contains <see langword="null"/> elements
		/// </summary>
		/// <param name="array">The array to test</param>
		/// <returns><see langword="true"/> if the array parameter contains <see langword="null"/> elements; otherwise, <see langword="false"/></returns>
		public static bool ContainsNullElements(this Array array)
		{
			bool ret = false;
			// Value-type elements are boxed and never compare equal to null, so such arrays always
			// return false.
			foreach (var obj in array)
			{
				if (obj == null)
				{
					ret = true;
					break;
				}
			}
			return ret;
		}

		/// <summary>
		/// Indicates whether the specified array is <see langword="null"/> or has a length of 0 or 
		/// contains null elements
		/// </summary>
		/// <param name="array">The array to test</param>
		/// <returns><see langword="true"/> if the array parameter is <see langword="null"/> or has a length of 0 or
		/// contains null elements; otherwise, <see langword="false"/></returns>
		public static bool IsNullOrEmptyOrContainsNullElements(this Array array)
		{
			// Short-circuits, so a null array never reaches ContainsNullElements.
			return (array.IsNullOrEmpty() || array.ContainsNullElements());
		}
	}
}
