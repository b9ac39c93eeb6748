using System;
using System.Linq;

namespace Fenrario.Base.SystemExtensions
{
	/// <summary>
	///		Extensions for the <see cref="Type"/> objects.
	/// </summary>
	public static class TypeExtensions
	{
		/// <summary>
		///		Returns the type's name with its generic arguments spelled out, e.g. <c>List&lt;Int32&gt;</c>.
		/// </summary>
		public static string GetNameWithGenericArgs(this Type type)
		{
			if (!type.IsGenericType)
				return type.Name;

			// Generic type names end in a backtick and arity, so List`1 becomes List before the
			// arguments are added recursively.
			var tick = type.Name.IndexOf('`');
			var name = tick < 0 ? type.Name : type.Name.Substring(0, tick);
			return name + "<" + string.Join(",", type.GetGenericArguments().Select(GetNameWithGenericArgs)) + ">";
		}

		/// <summary>
		///		Returns whether the type is the given type or derives from it.
		/// </summary>
		public static bool IsSameOrSubclass(this Type type, Type baseType)
		{
			// IsSubclassOf returns false for the type itself, hence the separate equality check.
			return type == baseType || type.IsSubclassOf(baseType);
		}
	}
}
