/*
 * Maps enum types to localizer instances and turns enum values into display strings, using the
 * plain enum name when a type has no localizer. A Builder collects localizers by registering
 * single EnumLocalizer<T> subclasses or by scanning an assembly's exported types. It creates one
 * instance per enum type through a parameterless constructor, and Build hands the collected map to
 * a new EnumLocalizer. Lookups then return a single value's text, a name-to-display dictionary, or
 * JSON of either form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;

namespace Fenrario.Base.SystemExtensions
{
	public class EnumLocalizer
	{
		public class Builder
		{
			/// <summary>
			/// Static, so every Builder and every EnumLocalizer built from one share a single map,
			/// and registrations accumulate across builders.
			/// </summary>
			private static readonly Dictionary<Type, IEnumLocalizer> _localizers = new Dictionary<Type, IEnumLocalizer>();

			public EnumLocalizer.Builder RegisterType<T>()
			{
				return RegisterType(typeof(T));
			}

			public EnumLocalizer.Builder RegisterAssembly(Assembly assembly)
			{
				foreach (Type type in assembly.GetExportedTypes())
					if (IsParentRawGeneric(typeof(EnumLocalizer<>), type.BaseType))
						RegisterType(type);

				return this;
			}

			public EnumLocalizer Build()
			{
				return new EnumLocalizer(_localizers);
			}

			private EnumLocalizer.Builder RegisterType(Type type)
			{
				Type enumType;
				// When the direct base is generic, its first type argument is the enum type.
				// Otherwise the loop walks up the base chain to the first generic ancestor, and
				// returns without registering if it reaches object or null first.
				if (type.BaseType.GetGenericArguments().Length != 0)
				{
					// the base type is generic, so take its generic argument
					enumType = type.BaseType.GetGenericArguments()[0];
				}
				else
				{
					Type baseType = type.BaseType;

					//While it doesn't implements generic type
					while (baseType.GetGenericArguments().Length == 0)
					{
						// check the next type
						baseType = baseType.BaseType;

						if (baseType == null || baseType.Equals(typeof(object)))
							return this;	// the specified type doesn't implements Enum localizer so just skip
					}

					enumType = baseType.GetGenericArguments()[0];
				}

				// The first registration for an enum type wins, and abstract subclasses are
				// skipped because they cannot be instantiated.
				if (!_localizers.ContainsKey(enumType) && !type.IsAbstract)
				{
					// Here we expect that ctor has no meaningfull params. So we need register it as service or singleton instance.
					_localizers.Add(enumType, (IEnumLocalizer)Activator.CreateInstance(type));
				}

				return this;
			}

			/// <summary>
			/// True when parentToCheck or any ancestor below object is a constructed form of the
			/// open generic; for example, EnumLocalizer&lt;Color&gt; matches EnumLocalizer&lt;&gt;.
			/// </summary>
			private static bool IsParentRawGeneric(Type generic, Type parentToCheck)
			{
				while (parentToCheck != null && parentToCheck != typeof(object))
				{
					var cur = parentToCheck.IsGenericType
						? parentToCheck.GetGenericTypeDefinition()
						: parentToCheck;

					if (generic == cur)
						return true;

					parentToCheck = parentToCheck.BaseType;
				}
				return false;
			}
		}

		Dictionary<Type, IEnumLocalizer> _localizers;

		public static Builder NewBuilder()
		{
			return new Builder();
		}

		private EnumLocalizer(Dictionary<Type, IEnumLocalizer> localizers)
		{
			this._localizers = localizers;
		}

		public string ToLocalizedString<T>(T value)
		{
			return ToLocalizedString(typeof (T), value);
		}
		
		public string ToLocalizedString(Type enumType, object value)
		{
			IEnumLocalizer localizer;

			if (_localizers.TryGetValue(enumType, out localizer))
				return localizer.ToLocalizedString(value);
			else
				return ((Enum)value).ToString();
		}

		public Dictionary<string, string> GetLocalizedDictionary(Type enumType)
		{
			var results = new Dictionary<string, string>();

			IEnumLocalizer localizer;
			if (_localizers.TryGetValue(enumType, out localizer))
			{
				foreach (var element in Enum.GetValues(enumType))
				{
					results.Add(element.ToString(), localizer.ToLocalizedString(element));
				}
			}
			else
			{
				// Without a localizer, each name maps to itself.
				foreach (var element in Enum.GetNames(enumType))
				{
					results.Add(element, element);
				}
			}			

			return results;
		}

		public string GetLocalizedNamesAsJson(Type enumType)
		{
			return JsonConvert.SerializeObject(GetLocalizedDictionary(enumType));
		}

		private class EnumItem
		{
			public string name;
			public object value;
			public string display;
		}

		/// <summary>
		/// Builds name, boxed value and display text for each member, and display falls back to the
		/// member name when no localizer is registered.
		/// </summary>
		private EnumItem[] GetLocalizedEnumInformation<T>() where T : struct
		{
			IEnumLocalizer localizer;
			_localizers.TryGetValue(typeof(T), out localizer);

			return (from element in EnumExtensions<T>.GetValues()
				select new EnumItem
				{
					name = element.ToString(),
					value = element,
					display = localizer != null ? localizer.ToLocalizedString(element) : element.ToString()
				}).ToArray();
		}

		public string GetLocalizedEnumInformationAsJSON<T>() where T : struct
		{
			return JsonConvert.SerializeObject(GetLocalizedEnumInformation<T>());
		}
	}

	public abstract class EnumLocalizer<T> : IEnumLocalizer where T : System.Enum
	{
		public abstract string ToLocalizedString(T value);

		/// <summary>
		/// Non-generic entry point used by the EnumLocalizer lookups; it unboxes the value to T and
		/// calls the typed overload.
		/// </summary>
		public string ToLocalizedString(object value)
		{
			return ToLocalizedString((T)value);
		}
	}
}
