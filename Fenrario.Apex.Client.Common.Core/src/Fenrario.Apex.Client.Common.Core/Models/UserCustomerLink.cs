/*
 * Links a user, identified only by email address, to a Customer as a serializable data contract.
 * Each DataMember property passes its value straight to its backing field, so the email text is
 * neither normalized nor validated and the Customer reference is held as given, possibly null.
 */
#pragma warning disable CS1591
namespace Fenrario.Apex.Client.Common.Core.Models {
	
	
	[global::System.Runtime.Serialization.DataContractAttribute(Name="UserCustomerLink", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.Da" +
	    "taContracts")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	public class UserCustomerLink : Fenrario.Apex.Client.Common.Core.Models.AggregateRootEntity {
		
		/// <summary>
		/// Holds a full Customer object rather than a key, so serializing a link also serializes
		/// that customer's contract.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalField()]
		private Fenrario.Apex.Client.Common.Core.Models.Customer CustomerField;
		
		[global::System.Runtime.Serialization.OptionalField()]
		private string EmailAddressField;
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.Customer Customer  {
			get {
				return this.CustomerField;
			}
			set {
				this.CustomerField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string EmailAddress {
			get {
				return this.EmailAddressField;
			}
			set {
				this.EmailAddressField = value;
			}
		}
	}
}
