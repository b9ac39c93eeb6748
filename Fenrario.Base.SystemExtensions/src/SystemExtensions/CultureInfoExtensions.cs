using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Fenrario.Base.SystemExtensions.Resources;

namespace Fenrario.Base.SystemExtensions
{
	public static class CultureInfoExtensions
	{
		/// <summary>
		/// Serializes the specified cultureInfoList of <see cref="CultureInfo"/> objects into a JSON string with following format:
		///     [CultureName] : [ResourceKey_CultureName] , [NativeName]
		///       where CultureName = CultureInfo.Name
		///             ResourceKey_CultureName = "DisplayName_" + CultureInfo.Name
		///             NativeName = CultureInfo.NativeName
		///     Example:	It outputs "['en-GB' : $CODE$, 'English']" when given a collection 
		///                 containing CultureInfo.Name = 'en-GB', $CODE$="DisplayName_en-GB" with a translation in Resource file of 'English'
		///                 and CultureInfo.NativeName = 'English'.
		/// </summary>
		/// <param name="cultureInfoList">A list of <see cref="CultureInfo"/> objects to be serialized</param>
		/// <returns>A serialized json description of <see cref="CultureInfo"/></returns>
		public static string GetJsonList(this IList<CultureInfo> cultureInfoList)
		{
			// A null or empty list gives "[]" without calling the serializer.
			if (cultureInfoList?.Any() != true)
				return @"[]";
			// Newtonsoft writes each pair as an object with Key and Value properties; cultures
			// without a display name are dropped.
			return JsonConvert.SerializeObject(cultureInfoList
				.Select(c => new KeyValuePair<string, string>(c.Name, GetDisplayName(c)))
				.Where(c => c.Value != null)
				.ToArray());
		}

		/// <summary>
		/// Converts the specified cultureInfoList of <see cref="CultureInfo"/> objects to array of key/value pairs with following format:
		///     [CultureName] : [ResourceKey_CultureName] , [NativeName]
		///       where CultureName = CultureInfo.Name
		///             ResourceKey_CultureName = "DisplayName_" + CultureInfo.Name
		///             NativeName = CultureInfo.NativeName
		///     Example:	It outputs KeyValuePair<'en-GB', 'English'> when given a collection 
		///                 containing CultureInfo.Name = 'en-GB', $CODE$="DisplayName_en-GB" with a translation in Resource file of 'English'
		///                 and CultureInfo.NativeName = 'English'.
		/// </summary>
		/// <param name="cultureInfoList">A list of <see cref="CultureInfo"/> objects to be converted</param>
		/// <returns>A array of descriptions of <see cref="CultureInfo"/> objects</returns>
		public static KeyValuePair<string, string>[] GetKeyValueList(this IList<CultureInfo> cultureInfoList)
		{
			// Never returns null; an empty input gives an empty array.
			if (cultureInfoList?.Any() != true)
				return new KeyValuePair<string, string>[] { };
			return cultureInfoList
				.Select(c => new KeyValuePair<string, string>(c.Name, GetDisplayName(c)))
				.Where(c => c.Value != null)
				.ToArray();
		}

		private static string GetDisplayName(CultureInfo cultureInfo)
		{
			// The key is "DisplayName_" plus the culture name, e.g. "DisplayName_en-GB", looked up
			// for the current UI culture. NativeName is used when no resource exists, and null
			// results are filtered out by the callers.
			return CultureDisplayNames.ResourceManager.GetString("DisplayName_" + cultureInfo?.Name) ?? cultureInfo?.NativeName;
		}
	}
}
