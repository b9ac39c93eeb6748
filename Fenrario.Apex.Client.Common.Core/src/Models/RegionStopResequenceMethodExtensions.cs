/*
 * Gives each stop resequence method a display caption and provides a name-to-value dictionary for
 * choosing one. Any value other than the three known methods gets an empty caption.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	public static class RegionStopResequenceMethodExtensions
	{
		public static string ToLocalizedString(this Region.StopResequenceMethod stopResequenceMethod)
		{
			switch (stopResequenceMethod)
			{
				case Region.StopResequenceMethod.MoveToNext:
					return ProjectResources.StopResequenceMethodMoveToNextCaption;
				case Region.StopResequenceMethod.MoveToLast:
					return ProjectResources.StopResequenceMethodMoveToLastCaption;
				case Region.StopResequenceMethod.Cancel:
					return ProjectResources.StopResequenceMethodCancelCaption;
				default:
					return string.Empty;
			}
		}

		public static Dictionary<string, Region.StopResequenceMethod> StopResequenceMethodCollection
		{
			// A new dictionary is built by EnumeratorTool on every read.
			get { return EnumeratorTool.GetEnumeratorDictionary<Region.StopResequenceMethod>(false, false, false); }
		}
	}
}
