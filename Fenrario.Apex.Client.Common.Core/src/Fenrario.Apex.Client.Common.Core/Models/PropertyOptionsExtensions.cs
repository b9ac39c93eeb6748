using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Turns on the properties of a property options object.
    /// </summary>
    public static class PropertyOptionsExtensions
    {
        /// <summary>
        /// A child's options property is its name plus this suffix: "RouteOptions" stands for the
        /// child "Route".
        /// </summary>
        private const string OptionsSuffix = "Options";

        /// <summary>
        /// Turns on every property of the options and, for each child entity, fills its options with every property of the child,
        /// except the properties named (which stay as they are, with their child options).
        /// </summary>
        /// <typeparam name="T">The type of property options.</typeparam>
        /// <param name="self">The options to turn on.</param>
        /// <param name="excludedProperties">The names of the properties to leave out.</param>
        /// <returns>The same options.</returns>
        public static T EnableAllProperties<T>(this T self, params string[] excludedProperties) where T : PropertyOptions
        {
            if (self == null)
                throw new ArgumentNullException(nameof(self));

            // A null exclusion list counts as empty. Each call starts with its own list of
            // enclosing types.
            Enable(self, excludedProperties ?? new string[0], true, new List<Type>());
            return self;
        }

        /// <summary>
        /// Turns on every property of the options and leaves the options of the child entities as they are.
        /// </summary>
        /// <typeparam name="T">The type of property options.</typeparam>
        /// <param name="self">The options to turn on.</param>
        /// <param name="excludedProperties">The names of the properties to leave out.</param>
        /// <returns>The same options.</returns>
        public static T EnableAllPropertiesWithoutSubOptions<T>(this T self, params string[] excludedProperties) where T : PropertyOptions
        {
            if (self == null)
                throw new ArgumentNullException(nameof(self));

            Enable(self, excludedProperties ?? new string[0], false, new List<Type>());
            return self;
        }

        /// <summary>
        /// Turns off every property of the options; the options of the child entities stay as they are.
        /// </summary>
        /// <typeparam name="T">The type of property options.</typeparam>
        /// <param name="self">The options to turn off.</param>
        /// <returns>The same options.</returns>
        public static T DisableAllProperties<T>(this T self) where T : PropertyOptions
        {
            foreach (PropertyInfo property in self.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite && p.PropertyType == typeof(bool) && p.GetIndexParameters().Length == 0))
            {
                property.SetValue(self, false, null);
            }

            return self;
        }

        /// <summary>
        /// Turns on the properties named (for a path such as a column's "Property.Child", the property it starts with).
        /// </summary>
        /// <typeparam name="T">The type of property options.</typeparam>
        /// <param name="self">The options to turn on.</param>
        /// <param name="propertyNames">The names of the properties.</param>
        /// <returns>The same options.</returns>
        public static T EnableProperties<T>(this T self, IEnumerable<string> propertyNames) where T : PropertyOptions
        {
            // A null list of names turns nothing on.
            foreach (string name in propertyNames ?? new string[0])
            {
                // "Route.Description" turns on Route. Names must match exactly; unknown names and
                // names of non-bool properties are skipped.
                PropertyInfo property = self.GetType().GetProperty(name.Split('.')[0], BindingFlags.Public | BindingFlags.Instance);
                if (property != null && property.CanWrite && property.PropertyType == typeof(bool))
                {
                    property.SetValue(self, true, null);
                }
            }

            return self;
        }

        private static void Enable(PropertyOptions options, string[] excludedProperties, bool withSubOptions, List<Type> enclosingTypes)
        {
            Type type = options.GetType();
            // The type is pushed here and popped at the end, so only the current chain of
            // ancestors is tracked. Two siblings of the same options type are both filled.
            enclosingTypes.Add(type);

            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                // Exclusions match exact property names and apply only at the top level; children
                // always get an empty list.
                if (excludedProperties.Contains(property.Name))
                    continue;

                if (property.PropertyType == typeof(bool))
                {
                    // Only plain bool is set; a bool? property is left as it was.
                    property.SetValue(options, true, null);
                }
                else if (withSubOptions && typeof(PropertyOptions).IsAssignableFrom(property.PropertyType) && property.Name.EndsWith(OptionsSuffix))
                {
                    // "RouteOptions" gives "Route", so excluding "Route" also keeps its options
                    // unchanged.
                    string childProperty = property.Name.Substring(0, property.Name.Length - OptionsSuffix.Length);

                    // A child of the same kind as an enclosing one would never end: it is left for the caller to fill.
                    if (excludedProperties.Contains(childProperty) || enclosingTypes.Contains(property.PropertyType) || property.PropertyType.IsAbstract)
                        continue;

                    // This needs a public parameterless constructor. Any child options already set
                    // are replaced, not merged.
                    var childOptions = (PropertyOptions)Activator.CreateInstance(property.PropertyType);
                    Enable(childOptions, new string[0], true, enclosingTypes);
                    property.SetValue(options, childOptions, null);
                }
            }

            enclosingTypes.RemoveAt(enclosingTypes.Count - 1);
        }
    }
}
