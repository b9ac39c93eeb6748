/*
 * Describes one component group by Identifier and Title, with a type that the constructor defaults
 * to Applications.
 */
using Fenrario.Apex.Client.Common.LatitudeComponents.Resources;

namespace Fenrario.Apex.Client.Common.LatitudeComponents
{
	public class ComponentGroupDescriptor
	{
		public ComponentGroupDescriptor()
		{
			GroupType = ComponentGroupType.Applications;
			GroupTypeTitle = ProjectResources.ApplicationsGroupTypeTitle;
		}

		public string Identifier { get; set; }

		public string Title { get; set; }

		public ComponentGroupType GroupType { get; set; }

		/// <summary>
		/// Administration is 0 and Applications is 1, so an ascending sort on this value puts
		/// Administration groups first.
		/// </summary>
		public int GroupTypePriority
		{
			get { return (int) GroupType; }	
		}

		public string GroupTypeTitle { get; set; }

		public enum ComponentGroupType
		{
			Administration,
			Applications,
		}
	}
}
