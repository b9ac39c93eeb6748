using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Fenrario.Base.SystemExtensions
{
	/// <summary>
	///		Extensions that reach the properties of any object by reflection.
	/// </summary>
	public static class ObjectExtensions
	{
		/// <summary>
		///		Returns the property that the expression reads, e.g. <c>((Route)null).GetProperty(r =&gt; r.Identifier)</c>;
		///		the object itself is not read, so it may be null.
		/// </summary>
		public static PropertyInfo GetProperty<T, TProperty>(this T self, Expression<Func<T, TProperty>> property)
		{
			Expression body = property.Body;
			// A value-type property read through an object-typed lambda is wrapped in a Convert
			// node. Unwrapping it reaches the member access.
			if (body is UnaryExpression unary)
				body = unary.Operand;

			var member = body as MemberExpression;
			var propertyInfo = member == null ? null : member.Member as PropertyInfo;
			if (propertyInfo == null)
				throw new ArgumentException("The expression does not read a property.", nameof(property));

			return propertyInfo;
		}

		/// <summary>
		///		Returns the value of the named public property of the object.
		/// </summary>
		public static object GetPropertyValue(this object self, string propertyName)
		{
			// Type.GetProperty throws AmbiguousMatchException when more than one public property
			// has this name, for example one hidden with new.
			var propertyInfo = self.GetType().GetProperty(propertyName);
			if (propertyInfo == null)
				throw new ArgumentException($"{self.GetType().Name} has no property {propertyName}.", nameof(propertyName));

			return propertyInfo.GetValue(self, null);
		}

		/// <summary>
		///		Returns the value at the end of a path of properties, each read from the value of the one before.
		/// </summary>
		public static object GetPropertyValue(this object self, IEnumerable<PropertyInfo> propertyPath)
		{
			object value = self;
			foreach (var propertyInfo in propertyPath)
			{
				// A null partway along the path yields null rather than an exception. An empty
				// path returns the object itself.
				if (value == null)
					return null;
				value = propertyInfo.GetValue(value, null);
			}
			return value;
		}

		/// <summary>
		///		Sets the value at the end of a path of properties, each read from the value of the one before.
		/// </summary>
		public static void SetPropertyValue(this object self, IEnumerable<PropertyInfo> propertyPath, object value)
		{
			var path = propertyPath.ToList();
			if (path.Count == 0)
				throw new ArgumentException("The path names no property.", nameof(propertyPath));

			// Reads every property but the last to reach the owner. For a one-property path, the
			// owner is the object itself.
			object owner = self.GetPropertyValue(path.GetRange(0, path.Count - 1));
			if (owner == null)
				throw new InvalidOperationException($"The owner of {path[path.Count - 1].Name} is null.");

			path[path.Count - 1].SetValue(owner, value, null);
		}

		/// <summary>
		///		Returns the path of properties that a dotted name gives, e.g. "Defaults.BulkThreshold", each a property of
		///		the type of the one before.
		/// </summary>
		public static List<PropertyInfo> GetProperties(this object self, string propertyPath)
		{
			var path = new List<PropertyInfo>();
			var type = self.GetType();
			// Each step looks up the declared property type, not the runtime type, so properties
			// that only a subclass declares are not found. An empty segment has no property and
			// throws.
			foreach (var name in propertyPath.Split('.'))
			{
				var propertyInfo = type.GetProperty(name);
				if (propertyInfo == null)
					throw new ArgumentException($"{type.Name} has no property {name}.", nameof(propertyPath));

				path.Add(propertyInfo);
				type = propertyInfo.PropertyType;
			}
			return path;
		}
	}
}
