/*
 * Uses the enum member's name both as its area and as its localized text, e.g. "Routing".
 */
using Fenrario.Apex.Client.Common.LatitudeComponents.Resources;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.Common.LatitudeComponents
{
	public static class LatitudeComponentsExtensions
	{
		public static string GetArea(this LatitudeComponents component)
		{
			return component.ToString();
		}
	}

	public class LatitudeComponentsLocalizer : EnumLocalizer<LatitudeComponents>
	{
		public override string ToLocalizedString(LatitudeComponents value)
		{
			return value.GetArea();
		}
	}
}
