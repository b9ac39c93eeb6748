/*
 * Holds the title, description and group that component descriptors share, plus a check that a
 * flags value names exactly one component.
 */
using System;
using System.ComponentModel;

namespace Fenrario.Apex.Client.Common.LatitudeComponents
{
	public abstract class ComponentDescriptor
	{
		protected ComponentDescriptor(
			string title,
			string description,
			ComponentGroupDescriptor group)
		{
			Title = title;
			Description = description;
			Group = group;
		}

		public String Title { get; set; }
		public String Description { get; set; }
		public ComponentGroupDescriptor Group { get; set; }

		protected bool IsValidCompontent(ulong flags)
		{
			// x & (x - 1) clears the lowest set bit, so 8 & 7 = 0 passes while 12 & 11 = 8 throws.
			if (flags == 0 || (flags & (flags - 1)) != 0)
			{
				throw new InvalidEnumArgumentException("Only one component allowed");
			}

			return true;
		}
	}
}
