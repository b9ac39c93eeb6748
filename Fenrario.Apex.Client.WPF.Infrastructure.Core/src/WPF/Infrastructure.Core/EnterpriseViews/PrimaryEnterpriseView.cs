using Fenrario.Apex.Client.Common.Core.Persistence;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EnterpriseViews
{
	[DataContract]
	public class PrimaryEnterpriseView : ServerPersistableData
	{
		[DataMember]
		public List<long> ConfigurationViewEntityKeys { get; set; }

		/// <summary>
		/// True only for an empty string. A null Identifier does not count as empty.
		/// </summary>
		public bool IsPrimaryEnterpriseViewEmpty
		{
			get
			{
				return Identifier == string.Empty;
			}
		}


		/// <summary>
		///     Returns the name of the view for debug output
		/// </summary>
		public override string ToString()
		{
			return Identifier;
		}

		/// <summary>
		///     Overridden to compare the Identifier property
		/// </summary>
		public override bool Equals(object obj)
		{
			// Equality and the hash code use only Identifier. Two views with null Identifiers are
			// therefore equal and both hash to 0.
			PrimaryEnterpriseView o = obj as PrimaryEnterpriseView;

			if (o == null)
				return false;

			return o.Identifier == Identifier;
		}

		/// <summary>
		///     Overridden to return the hash code of the Identifier property
		/// </summary>
		public override int GetHashCode()
		{
			if (Identifier != null)
				return Identifier.GetHashCode();

			return 0;
		}

		public override void SetDefaults()
		{
		}

		protected override void Reconcile()
		{
		}

		protected override int CurrentSchemaVersion { get { return 2; } }
	}
}
