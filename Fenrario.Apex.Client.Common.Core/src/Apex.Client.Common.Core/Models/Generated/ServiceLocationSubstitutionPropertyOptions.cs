/*
 * Carries four independent boolean flags, an identifier flag and a description flag for each of
 * the source and destination service locations, as a WCF data contract layered on
 * RegionBasedAggregateRootEntityPropertyOptions. Each property reads and writes only its own
 * field, and all four start false.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{


    /// <summary>
    /// Peers match this contract by the Name and Namespace given here, not by the CLR class name.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ServiceLocationSubstitutionPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class ServiceLocationSubstitutionPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.RegionBasedAggregateRootEntityPropertyOptions
    {

    	/// <summary>
    	/// Description and identifier are separate fields, so DestinationServiceLocationDescription
    	/// can be true while DestinationServiceLocationIdentifier stays false; nothing ties one to
    	/// the other.
    	/// </summary>
    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DestinationServiceLocationDescriptionField;

    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DestinationServiceLocationIdentifierField;

    	/// <summary>
    	/// The source pair mirrors the destination pair but shares no storage with it, so setting a
    	/// destination flag never changes the matching source flag.
    	/// </summary>
    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SourceServiceLocationDescriptionField;

    	[global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SourceServiceLocationIdentifierField;

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool DestinationServiceLocationDescription
    	{
    		get
    		{
    			return this.DestinationServiceLocationDescriptionField;
    		}
    		set
    		{
    			this.DestinationServiceLocationDescriptionField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool DestinationServiceLocationIdentifier
    	{
    		get
    		{
    			return this.DestinationServiceLocationIdentifierField;
    		}
    		set
    		{
    			this.DestinationServiceLocationIdentifierField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool SourceServiceLocationDescription
    	{
    		get
    		{
    			return this.SourceServiceLocationDescriptionField;
    		}
    		set
    		{
    			this.SourceServiceLocationDescriptionField = value;
    		}
    	}

    	[global::System.Runtime.Serialization.DataMemberAttribute()]
    	public bool SourceServiceLocationIdentifier
    	{
    		get
    		{
    			return this.SourceServiceLocationIdentifierField;
    		}
    		set
    		{
    			this.SourceServiceLocationIdentifierField = value;
    		}
    	}
    }
}
