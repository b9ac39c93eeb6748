/*
 * Holds two independent on/off flags, named for a client application permission's identifier
 * fields, as a WCF data contract that also inherits the members of DomainEntityPropertyOptions.
 * Each public property reads and writes only its own private field, and nothing checks or combines
 * the two. A new instance has both flags false, and a payload that omits either element leaves
 * that flag false.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{


    /// <summary>
    /// The contract Name and Namespace, not the CLR class name, set the XML identity on the wire,
    /// so both must match what the peer expects.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ClientApplicationPermissionPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class ClientApplicationPermissionPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions
    {

    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ClientApplicationIdentifierField;

    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool ClientApplicationIdentifier
    	{
    		get
    		{
    			return this.ClientApplicationIdentifierField;
    		}
    		set
    		{
    			this.ClientApplicationIdentifierField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool Identifier
    	{
    		get
    		{
    			return this.IdentifierField;
    		}
    		set
    		{
    			this.IdentifierField = value;
    		}
    	}
    }
}
