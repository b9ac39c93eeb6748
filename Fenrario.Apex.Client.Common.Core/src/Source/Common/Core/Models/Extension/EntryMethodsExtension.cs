using System;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// Defines functionality that extends <see cref="EntryMethod"/>
	/// </summary>
	public static class EntryMethodExtensions
	{
		/// <summary>
		/// Abstraction of client localization string
		/// </summary>
		public static string ToLocalizedString(this EntryMethod self)
		{
			switch (self)
			{
				case EntryMethod.Manually:
					return ProjectResources.ManuallyCaption;
				case EntryMethod.Imported:
					return ProjectResources.ImportedCaption;
				// Unlike the facility type captions, any other value yields an empty caption
				// rather than an exception.
				default:
					return String.Empty;
			}
		}
	}
}
