using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// Provides additional logic for the model
	/// </summary>
	public partial class GeocodeResult
	{
		/// <summary>
		/// Typed AttentionReason.
		/// </summary>
		[DataMember]
		public GeocodeAttentionReason AttentionReason
		{
			get
			{
				// If the stored string is null or names no GeocodeAttentionReason member, TryParse
				// fails and the getter returns the enum's zero value.
				Enum.TryParse(GeocodeAttentionReason_AttentionReason, out GeocodeAttentionReason modelEnumValue);

				return modelEnumValue;
			}

			// Stores the member name, so the getter parses it back to the same value.
			set { GeocodeAttentionReason_AttentionReason = value.ToString(); }
		}
	}
}
