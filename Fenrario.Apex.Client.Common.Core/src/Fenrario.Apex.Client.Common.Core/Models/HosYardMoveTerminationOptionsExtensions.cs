/*
 * Gives the HosYardMoveTerminationOptions enum a display string for one value and, through
 * EnumeratorTool, a dictionary keyed by string.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// Extensions that can be applied to the HosYardMoveTerminationOptions enumeration.
	/// </summary>
	public static class HosYardMoveTerminationOptionsExtensions
	{
		public static string ToLocalizedString(this HosYardMoveTerminationOptions self)
		{
			// Returns the member name; an undefined value yields its number as text.
			return self.ToString();
		}

		/// <summary>
		/// Each read of this property calls EnumeratorTool again.
		/// </summary>
		public static Dictionary<string, HosYardMoveTerminationOptions> HosYardMoveTerminationOptionsCollection => EnumeratorTool.GetEnumeratorDictionary<HosYardMoveTerminationOptions>();
	}
}
