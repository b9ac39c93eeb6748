using System;

namespace Fenrario.Base.SystemExtensions
{
	public static class DoublePrecisionExtensions
	{
		/// <summary>
		/// Defines system's round-off tolerance, used to determine arguments acceptance in the comparison routines which we should to use
		/// 	for double values comparison in the system
		/// </summary>
		public static readonly double _roundoffTolerance = 1E-7;

		/// <summary>
		/// Gets double size's roundoff tolerance
		/// </summary>
		/// <param name="x">Value to be acrossed for roundoff tolerance</param>
		/// <returns>Roundoff tolerance value</returns>
		public static double SizeRoundoffTolerance(this double x)
		{
			// The same constant is returned for every x.
			return _roundoffTolerance;
		}

		/// <summary>
		/// Returns true if argument x is less then argument y
		/// </summary>
		/// <param name="x">Value to be compared</param>
		/// <param name="y">Value to which to compare</param>
		/// <returns>True indicates that x is less then y</returns>
		public static bool LT(this double x, double y)
		{
			// x must be more than 1E-7 below y, so 1.0 is not LT 1.00000005.
			return (x + _roundoffTolerance < y);
		}

		/// <summary>
		/// Returns true if argument x is less then or equal to argument y
		/// </summary>
		/// <param name="x">Value to be compared</param>
		/// <param name="y">Value to which to compare</param>
		/// <returns>True indicates that x is less then or equal to argument y</returns>
		public static bool LTEQ(this double x, double y)
		{
			// True even when x exceeds y by up to 1E-7.
			return !(y + _roundoffTolerance < x);
		}

		/// <summary>
		/// Returns true if argument x is greater then argument y
		/// </summary>
		/// <param name="x">Value to be compared</param>
		/// <param name="y">Value to which to compare</param>
		/// <returns>True indicates that x is greater then y</returns>
		public static bool GT(this double x, double y)
		{
			return (y + _roundoffTolerance < x);
		}

		/// <summary>
		/// Returns true if argument x is greater then or equal to argument y
		/// </summary>
		/// <param name="x">Value to be compared</param>
		/// <param name="y">Value to which to compare</param>
		/// <returns>True indicates that x is greater then or equal to argument y</returns>
		public static bool GTEQ(this double x, double y)
		{
			// True when x falls short of y by up to 1E-7; the distribution loops rely on this to
			// absorb float error.
			return !(x + _roundoffTolerance < y);
		}

		/// <summary>
		/// Returns true if argument x is close to argument y within the roundoff tolerance
		/// </summary>
		/// <param name="x">Value to be compared</param>
		/// <param name="y">Value to which to compare</param>
		/// <returns>True indicates that x is close to argument y within tolerance</returns>
		public static bool EQ(this double x, double y)
		{
			// True when the two values differ by at most about 1E-7.
			return !(x + _roundoffTolerance < y) && !(y + _roundoffTolerance < x);
		}

		/// <summary>
		/// Floor the number with given precision (the number of decimal digits in a result)
		/// </summary>
		/// <param name="num">The value to Floor</param>
		/// <param name="precision">The precision which we should to use</param>
		/// <returns>Number floored to given precision</returns>
		/// <example><code>
		/// 1.3742.FloorToPrecision(2) // 1.37
		/// 16.985.FloorToPrecision(1) // 16.9
		/// 1.6428.FloorToPrecision(3) // 1.642
		/// </code></example>
		public static double FloorToPrecision(this double num, int precision)
		{
			double mult = 1;
			// mult is 10 to the power of precision; zero or negative precision leaves it at 1 and
			// floors to an integer.
			for (int i = 0; i < precision; ++i) mult *= 10.0;
			num *= mult;
			// Math.Floor goes toward negative infinity, so -1.37 at precision 1 becomes -1.4.
			num = Math.Floor(num);
			num /= mult;
			return num;
		}

		/// <summary>Round a floating point value to a given precision (the number of decimal digits in a result).
		/// </summary>
		/// <param name="num">The value to round.</param>
		/// <param name="precision">The precision that is used to round value.</param>
		/// <returns>The rounded value.</returns>
		public static double RoundToPrec(this double num, long precision)
		{
			double mult = 1;
			for (int i = 0; i < precision; ++i) mult *= 10.0;
			num *= mult;
			// Halves round away from zero (2.5 to 3, -2.5 to -3). A result of negative zero, e.g.
			// from -0.4, is replaced by 0.
			num = (num > 0) ? (Math.Floor(num + 0.5)) : ((Math.Ceiling(num - 0.5) != 0) ? Math.Ceiling(num - 0.5) : 0 );
			num /= mult;
			return num;
		}

		public static double RoundToPrec(this double num)
		{
			// Seven digits matches the 1E-7 comparison tolerance.
			return RoundToPrec(num, 7);
		}

	}
}
