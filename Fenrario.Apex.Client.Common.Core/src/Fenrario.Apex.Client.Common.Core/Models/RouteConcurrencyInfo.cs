/*
 * Records a peak count of concurrent routes and when it occurred, as the data contract
 * DailyCustomerStatistics uses for its daily maximum. Both DataMember properties pass straight
 * through to their backing fields with no validation.
 */
#pragma warning disable CS1591
namespace Fenrario.Apex.Client.Common.Core.Models {
	
	
	[global::System.Runtime.Serialization.DataContractAttribute(Name="RouteConcurrencyInfo", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataC" +
	    "ontracts")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	public class RouteConcurrencyInfo : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
		
		/// <summary>
		/// A plain int, so a value missing from incoming data arrives as 0, and no check keeps it
		/// non-negative.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalField()]
		private int MaxConcurrentRoutesField;
		
		/// <summary>
		/// Null when the sender supplies no time.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalField()]
		private System.Nullable<System.DateTime> OccurranceTimeField;
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int MaxConcurrentRoutes {
			get => this.MaxConcurrentRoutesField;
			set => this.MaxConcurrentRoutesField = value;
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<System.DateTime> OccurranceTime {
			get => this.OccurranceTimeField;
			set => this.OccurranceTimeField = value;
		}
	}
}
