/*
 * Reads typed values from a public string-keyed dictionary. Each getter returns null when the
 * dictionary is unset, the key is absent, or the stored value is not of exactly the requested
 * type.
 */
using System.Collections.Generic;

namespace System.Linq.Dynamic
{
	public class DynamicDictionary
	{
		/// <summary>
		/// May be null. Every getter checks it before looking up the key.
		/// </summary>
		public Dictionary<string, object> Values;

		public string GetStringValue(string key)
		{
			if (Values != null && Values.ContainsKey(key) && Values[key] is string)
			{
				return (string)Values[key];
			}

			return null;
		}

		public DateTime? GetDateTimeValue(string key)
		{
			if (Values != null && Values.ContainsKey(key) && Values[key] is DateTime)
			{
				return (DateTime)Values[key];
			}

			return null;
		}

		public double? GetDoubleValue(string key)
		{
			if (Values != null && Values.ContainsKey(key) && Values[key] is double)
			{
				return (double)Values[key];
			}

			return null;
		}

		public int? GetIntValue(string key)
		{
			// A boxed long stored under the key yields null here, because the type test on a boxed
			// value needs an exact int.
			if (Values != null && Values.ContainsKey(key) && Values[key] is int)
			{
				return (int)Values[key];
			}

			return null;
		}

		public object GetValue(string key)
		{
			// A missing key and a key stored with null both return null.
			if (Values != null && Values.ContainsKey(key))
			{
				return Values[key];
			}

			return null;
		}
	}
}
