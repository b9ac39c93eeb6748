using System.Globalization;
using System.Reflection;
using System.Resources;
using CoreResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;

namespace Fenrario.Apex.Client.Tests.ModulesRouting
{
	/// <summary>
	/// The routing sessions' type carries its icon, a bitmap that GDI+ draws, which does not run here: the resources of
	/// Common.Core answer their images with none and their strings as they hold them.
	/// </summary>
	internal sealed class TextOnlyResources : ResourceManager
	{
		private readonly ResourceManager _resources;

		private TextOnlyResources(ResourceManager resources)
		{
			_resources = resources;
		}

		public override string GetString(string name, CultureInfo culture) => _resources.GetString(name, culture);

		public override object GetObject(string name, CultureInfo culture) => null;

		public static void Install()
		{
			FieldInfo field = typeof(CoreResources).GetField("resourceMan", BindingFlags.NonPublic | BindingFlags.Static);
			if (!(field.GetValue(null) is TextOnlyResources))
			{
				field.SetValue(null, new TextOnlyResources(CoreResources.ResourceManager));
			}
		}
	}
}
