/*
 * Ties one LatitudeComponents value to the shared descriptor data and a mobile-support flag. The
 * four-argument constructor forwards false for that flag.
 */
namespace Fenrario.Apex.Client.Common.LatitudeComponents
{
	public class LatitudeComponentDescriptor : ComponentDescriptor
	{
		public LatitudeComponentDescriptor(
			LatitudeComponents component,
			string title,
			string description,
			ComponentGroupDescriptor group)
			: this(component, false, title, description, group)
		{
		}

		public LatitudeComponentDescriptor(
			LatitudeComponents component,
			bool hasMobileSupport,
			string title,
			string description,
			ComponentGroupDescriptor group)
			: base(title, description, group)
		{
			HasMobileSupport = hasMobileSupport;
			// IsValidCompontent throws whenever the value does not have exactly one bit set, so a
			// constructed object always has Component assigned.
			if (IsValidCompontent((ulong) component))
			{
				Component = component;
			}
		}

		public LatitudeComponents Component { get; private set; }

		public bool HasMobileSupport { get; private set; }
	}
}
