using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Fenrario.Base.SystemExtensions
{
	/// <summary>
	/// Extensions to Enum API.
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public static class EnumExtensions<T> where T : struct
	{
		/// <summary>
		/// Built once per enum type T, in Enum.GetValues order (sorted by underlying value).
		/// </summary>
		private static readonly ReadOnlyCollection<T> Values = new ReadOnlyCollection<T>((T[])Enum.GetValues(typeof(T)));

		public static IEnumerable<T> GetValues()
		{
			return Values;
		}

		public static T GetValue(int index)
		{
			// An index outside 0..Count()-1 throws ArgumentOutOfRangeException.
			return Values[index];
		}

		public static int Count()
		{
			return Values.Count;
		}
	}

	/// <summary>
	/// Extensions to Enum API.
	/// </summary>
	public static class EnumExtensions
	{
		/// <summary>
		/// Convert the string.
		/// </summary>
		public static T ToEnum<T>(this string value) where T : struct, IConvertible
		{
			if (!typeof(T).IsEnum)
				throw new ArgumentException("T must be an enumerated type");

			// Null or empty gives default(T), the zero value, even when no member has it.
			if (string.IsNullOrEmpty(value))
				return default(T);

			// Matching ignores case; numeric strings also parse, including values that have no
			// defined member.
			return (T)Enum.Parse(typeof(T), value, true);
		}

		/// <summary>
		/// Returns a value that is all flags turned on.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <returns></returns>
		public static T AllFlags<T>()
			where T : struct
		{
			var type = typeof(T);
			var total = 0L;
			foreach (var item in Enum.GetValues(type))
			{
				// Every member's value is OR'ed in as a 64-bit number, including aliases and
				// composite members.
				var number = (long)Convert.ChangeType(item, TypeCode.Int64);
				total |= number;
			}
			return (T)Enum.ToObject(type, total);
		}

		/// <summary>
		/// Place your enum with the [Description] attributes that you would like to retrieve here.
		/// </summary>
		public static string GetDescription(this Enum genericEnum)
		{
			// Combined flags or undefined values produce names like "A, B" or "3" that match no
			// member, so ToString is returned.
			var memInfo = genericEnum.GetType().GetMember(genericEnum.ToString());
			if (!memInfo.Any())
				return genericEnum.ToString();

			var attributes = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
			return attributes.Any()
				? ((DescriptionAttribute)attributes.ElementAt(0)).Description
				: genericEnum.ToString();
		}
	}
}
