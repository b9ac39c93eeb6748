/*
 * Maps each FacilityType value to its localized caption from ProjectResources, throwing for any
 * value outside the four handled cases.
 */
using System;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// Defines functionality that extends <see cref="FacilityType"/>
	/// </summary>
	public static class FacilityTypeExtensions
	{
		/// <summary>
		/// Abstraction of client localization string
		/// </summary>
		public static string ToLocalizedString(this FacilityType facilityType)
		{
			// Each handled case overwrites this, and the default branch throws.
			var result = string.Empty;
			switch (facilityType)
			{
				case FacilityType.Query:
					result = ProjectResources.FacilityTypeQuery;
					break;
				case FacilityType.MapRendering:
					result = ProjectResources.FacilityTypeMapRendering;
					break;
				case FacilityType.Mapping:
					result = ProjectResources.FacilityTypeMapping;
					break;
				case FacilityType.Routing:
					result = ProjectResources.FacilityTypeRouting;
					break;
				default:
					// Undefined values, such as an integer cast to FacilityType, end up here.
					throw new Exception("Unexpected Facility Type");
			}
			return result;
		}
	}
}
