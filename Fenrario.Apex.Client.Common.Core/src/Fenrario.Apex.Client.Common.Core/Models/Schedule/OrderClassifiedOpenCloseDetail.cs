#region Using Statements
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
#endregion

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// Apex represents the various entities in Apex, instances of which are used in the Apex application and represent real world concepts.
	/// </summary>
	[Serializable()]
	[DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="OrderClassifiedOpenCloseDetail", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ServiceLocationOpenCloseDetail))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TimeWindowTypeOpenCloseDetail))]
	public class OrderClassifiedOpenCloseDetail : Common.Core.Models.OpenCloseDetail
	{
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string OrderClassDescriptionField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private long OrderClassEntityKeyField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string OrderClassIdentifierField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string OrderClassDescription
		{
			get
			{
				return this.OrderClassDescriptionField;
			}
			set
			{
				this.OrderClassDescriptionField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public long OrderClassEntityKey
		{
			get
			{
				return this.OrderClassEntityKeyField;
			}
			set
			{
				this.OrderClassEntityKeyField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string OrderClassIdentifier
		{
			get
			{
				return this.OrderClassIdentifierField;
			}
			set
			{
				this.OrderClassIdentifierField = value;
			}
		}

        public OrderClassifiedOpenCloseDetail() : 
                base()
        {
			var setting = SingleRegionContext.Current.Region.Defaults.OrderClassEntityKey;
			if (setting != null)
			{
				this.OrderClassEntityKey = setting.Value;
			}

        }
	}
}
