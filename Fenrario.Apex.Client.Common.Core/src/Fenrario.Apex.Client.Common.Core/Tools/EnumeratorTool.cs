using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Fenrario.Apex.Client.Common.Core.Tools
{
    /// <summary>
    /// Provides default implemenation of all the common methods to be utilized by the enumerator or collections of enumerators
    /// </summary>
    public class EnumeratorTool
    {
        /// <summary>
        /// Gets a wrapped list of all items within an enumerator.
        /// </summary>
        /// <typeparam name="T">Type of enumerator to return collection for.</typeparam>
        /// <returns>List of enumeratorized values</returns>
        public static List<T> GetEnumeratorCollection<T>(bool ignoreNone, bool ignoreAll)
        {
            List<T> returnList = new List<T>();
            Type enumeratorExtensionType = GetEnumExtensionType<T>();
            var method = enumeratorExtensionType?.GetMethod("GetEnumeratorCollection");

            if (method == null)
            {
                // Fallback when no extension method exists. Members that share a value parse to
                // the same value, and the Contains check keeps only one of them.
                foreach (var item in Enum.GetValues(typeof(T)))
                {
                    var value = (T)Enum.Parse(typeof(T), item.ToString());

                    // None and All are matched by member name without regard to case.
                    if ((ignoreNone && value.ToString().ToUpper() == "NONE") || (ignoreAll && value.ToString().ToUpper() == "ALL"))
                        continue;

                    if (!returnList.Contains(value)) returnList.Add(value);
                }
            }
            else
            {
                // The extension's GetEnumeratorCollection must be static, take no arguments and
                // return List<T>. On this path ignoreNone and ignoreAll are not applied.
                returnList = (method.Invoke(enumeratorExtensionType, null)) as List<T>;
            }
            
            // Enums compare by their underlying value, so the list is in numeric order, not
            // alphabetical.
            returnList.Sort();

            return returnList;
        }

        /// <summary>
        /// Provides a list of just the localized values of a given enumerator.
        /// </summary>
        /// <typeparam name="T">Type of enumerator to return collection for.</typeparam>
        /// <returns>List of enumerator values as strings.</returns>
        public static List<string> GetLocalizedValueCollection<T>(bool ignoreNone, bool ignoreAll)
        {
            List<T> enumerator = GetEnumeratorCollection<T>(ignoreNone, ignoreAll);
            List<string> localizedValueCollection = new List<string>();
            enumerator.ForEach(e => localizedValueCollection.Add(GetLocalizedValue<T>(e)));

            return localizedValueCollection;
        }

        /// <summary>
        /// Gets a dictionary with localized values mapping to their program values for a given type of enumerator.
        /// </summary>
        /// <typeparam name="T">Type of enumerator to return collection for.</typeparam>
        /// <param name="ignoreNone">Indicates if the None member will be ignored.</param>
        /// <returns>Localizable dictionary of enumerator values.</returns>
        public static Dictionary<string, T> GetEnumeratorDictionary<T>(bool ignoreNone = false, bool sortDescriptions = false, bool ignoreAll = false)
        {
            Dictionary<string, T> enumeratorDictionary = new Dictionary<string, T>();
            Type enumeratorExtensionType = GetEnumExtensionType<T>();
            // An extension type with a static ToLocalizedString(T) is required here. IsValid is
            // optional, and items it rejects are left out.
            var localizerMethod = enumeratorExtensionType.GetMethod("ToLocalizedString", new Type[] { typeof(T) });
            var isValidMethod = enumeratorExtensionType.GetMethod("IsValid");

            foreach (T item in GetEnumeratorCollection<T>(ignoreNone, ignoreAll))
            {
                bool addResult = true;
                if (isValidMethod != null)
                {
                    addResult = (bool)isValidMethod.Invoke(enumeratorExtensionType, new object[] { item });
                }

                if (addResult)
                {
                    var localized = localizerMethod.Invoke(enumeratorExtensionType, new object[] { item });
                    // Two members that localize to the same text make Add throw.
                    enumeratorDictionary.Add(localized.ToString(), item);
                }
            }

            // Sorts the dictionary based on display names and not the program values.
            if (sortDescriptions)
            {
                // Ordering compares the localized display text with the default string comparer,
                // not the enum values.
                enumeratorDictionary = enumeratorDictionary.OrderBy(x => x.Key)
                    .ToDictionary(x => x.Key, x => x.Value);
            }

            return enumeratorDictionary;
        }

        /// <summary>
        /// Looks up the extension class for a given enumerator.
        /// </summary>
        /// <typeparam name="T">Type of enumerator to lookup.</typeparam>
        /// <returns>Extension class type.</returns>
        public static Type GetEnumExtensionType<T>()
        {
            // Example: "Ns.Outer+Color, Asm" becomes "Ns.OuterColorExtensions, Asm". A nested enum
            // therefore expects a namespace-level class named outer+enum+"Extensions". Replace
            // rewrites every occurrence of the name, including any inside the namespace or
            // assembly name. Type.GetType returns null if nothing is found.
            Type extensionType = Type.GetType(typeof(T).AssemblyQualifiedName.Replace(typeof(T).Name, typeof(T).Name + "Extensions").Replace("+", ""));

            // The measurement units live in Fenrario.Base.Measurement; their localized names are extensions of the Models.
            if (extensionType?.GetMethod("ToLocalizedString", new Type[] { typeof(T) }) == null)
                extensionType = typeof(EnumeratorTool).Assembly.GetType("Fenrario.Apex.Client.Common.Core.Models." + typeof(T).Name + "Extensions") ?? extensionType;

            return extensionType;
        }

        /// <summary>
        /// Gets a localized string value for a given enumerator value.
        /// </summary>
        /// <typeparam name="T">Type of enumerator.</typeparam>
        /// <param name="enumerator">Enumerator to get the value from.</param>
        /// <returns>Readable value of the enumerator.</returns>
        public static string GetLocalizedValue<T>(T enumerator)
        {
            // The whole dictionary is rebuilt on every call. Returns null when the value is
            // rejected by IsValid.
            return GetEnumeratorDictionary<T>().FirstOrDefault(item => item.Value.Equals(enumerator)).Key;
        }

        /// <summary>
        /// Gets an enumerator for a localized string value.
        /// </summary>
        /// <typeparam name="T">Type of enumerator.</typeparam>
        /// <param name="localizedValue">Localized string value to lookup enumerator for.</param>
        /// <returns>Enumerator for the given string value.</returns>
        public static T GetEnumeratorByLocalizedValue<T>(string localizedValue)
        {
            T returnValue;
            // Text with no match leaves default(T), the enum's zero value.
            GetEnumeratorDictionary<T>().TryGetValue(localizedValue, out returnValue);
            return returnValue;
        }
    }
}
