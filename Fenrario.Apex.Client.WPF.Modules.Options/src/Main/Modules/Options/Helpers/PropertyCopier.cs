namespace Fenrario.Apex.Client.WPF.Modules.Options.Helpers
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Reflection;
	using Fenrario.Base.SystemExtensions;
	using Fenrario.Apex.Client.WPF.Modules.Options.Attributes;

	/// <summary>
	/// Helper class for copying properties between 2 generic object of the same type
	/// </summary>
	public class PropertyCopier
	{
		/// <summary>
		/// Copy properties of an object of given type from one object to another obejct
		/// </summary>
		/// <typeparam name="T">Generic object type for the objects</typeparam>
		/// <param name="source">object for source</param>
		/// <param name="target">object for target</param>
		/// <param name="viewModel">ViewModel to check attributes against to resolve from Target attribute</param>
		public static void Copy<T>(T source, T target, object viewModel)
		{
			// Only properties marked MapOptionsSetting on the view model are copied, matched to
			// properties of T by name alone. A matched property without a public setter throws
			// ArgumentException, and a null viewModel throws NullReferenceException.
			List<string> propertyNames = viewModel.GetType().GetProperties().Where(prop => prop.IsDefined(typeof(MapOptionsSettingAttribute))).Select(x => x.Name).ToList();
			typeof(T).GetProperties().Where(x => propertyNames.Contains(x.Name)).ForEach(p =>
			{
				var val = p.GetValue(source);
				p.SetValue(target, val);
			});
		}
	}
}
