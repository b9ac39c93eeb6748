/*
 * Carries one customer's statistics for a single day as a data contract: the customer key, the day
 * held as a string, and the day's peak route concurrency as a RouteConcurrencyInfo. Each
 * DataMember property passes its value straight to its backing field, so values are stored exactly
 * as given with no parsing or checks.
 */
#pragma warning disable CS1591
namespace Fenrario.Apex.Client.Common.Core.Models {
	
	
	/// <summary>
	/// The Name and Namespace, split over two literals joined at compile time, must match the other
	/// side's contract for DataContractSerializer to map incoming XML onto this type.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(Name="DailyCustomerStatistics", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataC" +
	    "ontracts")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	public class DailyCustomerStatistics : Fenrario.Apex.Client.Common.Core.Models.AggregateRootEntity {
		
		[global::System.Runtime.Serialization.OptionalField()]
		private long CustomerEntityKeyField;
		
		/// <summary>
		/// Kept as text, so no date format is checked or enforced here.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalField()]
		private string DateField;
		
		[global::System.Runtime.Serialization.OptionalField()]
		private Fenrario.Apex.Client.Common.Core.Models.RouteConcurrencyInfo MaxRouteConcurrencyInfoField;
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long CustomerEntityKey {
			get => this.CustomerEntityKeyField;
			set => this.CustomerEntityKeyField = value;
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Date {
			get => this.DateField;
			set => this.DateField = value;
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.RouteConcurrencyInfo MaxRouteConcurrencyInfo {
			get => this.MaxRouteConcurrencyInfoField;
			set => this.MaxRouteConcurrencyInfoField = value;
		}
	}
}
