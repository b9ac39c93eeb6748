/*
 * Declares the data contracts a client exchanges with a routing service: options and arguments it
 * sends, and results it reads back. Each class keeps its values in private backing fields behind
 * plain get/set properties marked as data members, so the serializer works through those
 * properties and nothing here validates or changes values. The one exception is IfTemplateExists,
 * which converts an enum to and from a string field. Every class that does not derive from another
 * contract implements IExtensibleDataObject, so elements the client does not recognize are kept
 * and can be sent back. The types share no state and need no call order.
 */
namespace Fenrario.Apex.Client.Common.Core.Models {

    /// <summary>
    /// Carries an Accepted flag, the route instances it applies to and an optional rejection reason
    /// key. The explicit Name and Namespace are what the serializer matches on the wire, so
    /// renaming the class is harmless but changing either attribute value breaks the mapping with
    /// the service.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ManagePendingRouteOptimizationsOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts" +
        "")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class ManagePendingRouteOptimizationsOptions : object, global::System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// Holds any incoming elements that match no data member here. NonSerialized keeps it out
        /// of [Serializable]-style formatting, because it only has meaning to the data contract
        /// serializer.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// OptionalField lets [Serializable] formatters read older payloads that lack this field,
        /// leaving it false.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AcceptedField;
        
        /// <summary>
        /// Stays null when the message has no RouteInstances element, so readers should check for
        /// null as well as for an empty array.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] RouteInstancesField;
        
        /// <summary>
        /// Nullable, so a missing or nil element reads as null rather than 0 and stays
        /// distinguishable from a real key.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> RouteOptimizationRejectionReasonCodeEntityKeyField;
        
        /// <summary>
        /// The serializer fills this on read and writes its contents back on write. Copying a
        /// received object field by field into a new instance without carrying this over drops the
        /// unrecognized elements.
        /// </summary>
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Defaults to false when the element is absent, which a reader cannot tell apart from an
        /// explicit false.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Accepted {
            get {
                return this.AcceptedField;
            }
            set {
                this.AcceptedField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] RouteInstances
        {
            get {
                return this.RouteInstancesField;
            }
            set {
                this.RouteInstancesField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> RouteOptimizationRejectionReasonCodeEntityKey
        {
            get {
                return this.RouteOptimizationRejectionReasonCodeEntityKeyField;
            }
            set {
                this.RouteOptimizationRejectionReasonCodeEntityKeyField = value;
            }
        }
    }

    /// <summary>
    /// Holds the arguments for saving route instances into the route template set named by
    /// RouteTemplateSetEntityKey. It also carries a flag and a policy for when a template already
    /// exists. The policy is stored as text and is also exposed as the UpdateAction enum through
    /// IfTemplateExists.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SaveRouteTemplateFromRouteArgs", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts" +
        "")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class SaveRouteTemplateFromRouteArgs : object, global::System.Runtime.Serialization.IExtensibleDataObject {
        
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RetainRouteTemplatePropertiesField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] RouteInstancesField;
        
        /// <summary>
        /// Not nullable, unlike the keys in the other contracts, so an absent element yields 0 with
        /// no way to tell it from a sent 0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RouteTemplateSetEntityKeyField;
        
        /// <summary>
        /// The only store for the if-exists policy. UpdateAction_IfTemplateExists and
        /// IfTemplateExists both read and write this field, so whichever is assigned last decides
        /// the value.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UpdateAction_IfTemplateExistsField;
        
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetainRouteTemplateProperties {
            get {
                return this.RetainRouteTemplatePropertiesField;
            }
            set {
                this.RetainRouteTemplatePropertiesField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] RouteInstances {
            get {
                return this.RouteInstancesField;
            }
            set {
                this.RouteInstancesField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long RouteTemplateSetEntityKey {
            get {
                return this.RouteTemplateSetEntityKeyField;
            }
            set {
                this.RouteTemplateSetEntityKeyField = value;
            }
        }

        /// <summary>
        /// Raw text form of the policy. Any string can be stored here, but only text that
        /// Enum.TryParse accepts comes out as the intended member through IfTemplateExists.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UpdateAction_IfTemplateExists {
            get {
                return this.UpdateAction_IfTemplateExistsField;
            }
            set {
                this.UpdateAction_IfTemplateExistsField = value;
            }
        }

        /// <summary>
        /// Typed view over the same backing field as UpdateAction_IfTemplateExists. Both properties
        /// are data members, so the policy appears in the message under both member names, once as
        /// text and once as an enum value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Fenrario.Apex.Client.Common.Core.Models.SaveRouteTemplateFromRouteArgs.UpdateAction IfTemplateExists
        {
            get
            {
                // TryParse sets enumVal to default, which is Merge (0), whenever parsing fails. A
                // null, empty or unrecognized string therefore reads as Merge: null gives Merge,
                // and "Replace" gives Replace.
                global::Fenrario.Apex.Client.Common.Core.Models.SaveRouteTemplateFromRouteArgs.UpdateAction enumVal;
                // This overload matches names case-sensitively, so "replace" falls back to Merge.
                // Numeric text is accepted too: "1" gives Replace, and "7" gives an undefined
                // value 7 rather than failing.
                System.Enum.TryParse(this.UpdateAction_IfTemplateExists, out enumVal);
                return enumVal;
            }
            set
            {
                // ToString writes the member name, so Replace becomes "Replace". An undefined
                // value such as 7 is written as "7", which the getter parses back to the same
                // number.
                this.UpdateAction_IfTemplateExists = value.ToString();
            }
        }

        /// <summary>
        /// The wire names come from EnumMember, which uses each member's own name, so renaming a
        /// member changes what is sent. Merge must remain 0, because it is what IfTemplateExists
        /// returns when parsing fails.
        /// </summary>
        [global::System.Runtime.Serialization.DataContractAttribute(Name="SaveRouteTemplateFromRouteArgs.UpdateAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts" +
            "")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public enum UpdateAction : int {
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            Merge = 0,
            
            [global::System.Runtime.Serialization.EnumMemberAttribute()]
            Replace = 1,
        }
    }

    /// <summary>
    /// Identifies a route by an optional entity key, an identifier string and a routing session
    /// date. RoutingSessionDate is kept as a string and is never parsed here, so its format is
    /// whatever the service sends.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="RouteDescriptor", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class RouteDescriptor : object, global::System.Runtime.Serialization.IExtensibleDataObject {
        
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Null when the element is missing or nil. Callers that need a key must handle that case,
        /// since no fallback to 0 happens here.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> EntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoutingSessionDateField;
        
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> EntityKey {
            get {
                return this.EntityKeyField;
            }
            set {
                this.EntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RoutingSessionDate {
            get {
                return this.RoutingSessionDateField;
            }
            set {
                this.RoutingSessionDateField = value;
            }
        }
    }

    /// <summary>
    /// Result of creating cells from routes: an array of per-item errors alongside the saved cell
    /// set and the saved cells. Any of the three can be null when the response omits it, so callers
    /// should check each one on its own.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="CreateCellsFromRoutesResult", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts" +
        "")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class CreateCellsFromRoutesResult : object, global::System.Runtime.Serialization.IExtensibleDataObject {
        
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Each entry describes one item that failed. A null array and an empty array may both
        /// arrive, and this class treats them as distinct values.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::Fenrario.Apex.Client.Common.Core.Models.CreateCellsFromRoutesResult.CreateCellsFromRoutesError[] ErrorsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::Fenrario.Apex.Client.Common.Core.Models.CellSet SavedCellSetField;
        
        /// <summary>
        /// Filled independently of SavedCellSet, so a set may arrive without cells or cells without
        /// a set.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::Fenrario.Apex.Client.Common.Core.Models.Cell[] SavedCellsField;
        
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Fenrario.Apex.Client.Common.Core.Models.CreateCellsFromRoutesResult.CreateCellsFromRoutesError[] Errors
        {
            get {
                return this.ErrorsField;
            }
            set {
                this.ErrorsField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Fenrario.Apex.Client.Common.Core.Models.CellSet SavedCellSet {
            get {
                return this.SavedCellSetField;
            }
            set {
                this.SavedCellSetField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Fenrario.Apex.Client.Common.Core.Models.Cell[] SavedCells {
            get {
                return this.SavedCellsField;
            }
            set {
                this.SavedCellsField = value;
            }
        }

        /// <summary>
        /// Describes one failure by entity name, identifier and an ErrorCode reason. Because the
        /// type is nested, its contract Name carries the outer class name as a prefix, and that
        /// full name is what must match the service.
        /// </summary>
        [global::System.Runtime.Serialization.DataContractAttribute(Name="CreateCellsFromRoutesResult.CreateCellsFromRoutesError", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts" +
            "")]
        [global::System.SerializableAttribute()]
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public class CreateCellsFromRoutesError : object, global::System.Runtime.Serialization.IExtensibleDataObject {
            
            /// <summary>
            /// Keeps unrecognized elements of a single error entry, separately from the outer
            /// result's own extension data.
            /// </summary>
            [global::System.NonSerializedAttribute()]
            private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string EntityNameField;
            
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private string IdentifierField;
            
            /// <summary>
            /// Holds whatever ErrorCode the response sent. No mapping or defaulting is applied in
            /// this class.
            /// </summary>
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private global::Fenrario.Apex.Client.Common.Core.Models.ErrorCode ReasonField;
            
            public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
                }
            }

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string EntityName {
                get {
                    return this.EntityNameField;
                }
                set {
                    this.EntityNameField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string Identifier {
                get {
                    return this.IdentifierField;
                }
                set {
                    this.IdentifierField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public global::Fenrario.Apex.Client.Common.Core.Models.ErrorCode Reason {
                get {
                    return this.ReasonField;
                }
                set {
                    this.ReasonField = value;
                }
            }
        }
    }

    /// <summary>
    /// Adds to TravelPathOptions the one route instance to build a travel path for. The data
    /// contract serializer writes the inherited members before RouteInstance, and this class
    /// declares no extension data of its own.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="GenerateRouteTravelPathOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts" +
        "")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class GenerateRouteTravelPathOptions : global::Fenrario.Apex.Client.Common.Core.Models.TravelPathOptions {
        
        /// <summary>
        /// Single instance rather than an array, unlike the other contracts in this file, and null
        /// when not supplied.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::Fenrario.Apex.Client.Common.Core.Models.DomainInstance RouteInstanceField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Fenrario.Apex.Client.Common.Core.Models.DomainInstance RouteInstance {
            get {
                return this.RouteInstanceField;
            }
            set {
                this.RouteInstanceField = value;
            }
        }
    }

    /// <summary>
    /// Adds to RoutePathOptions a route instance and two flags for leaving out the origin or
    /// destination stem. Both flags default to false, so an options object with neither flag set
    /// excludes neither stem.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="GenerateRoutePathOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts" +
        "")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class GenerateRoutePathOptions : global::Fenrario.Apex.Client.Common.Core.Models.RoutePathOptions {
        
        /// <summary>
        /// Independent of ExcludeOriginStem: the two flags can be set in any combination, including
        /// both true.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExcludeDestinationStemField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExcludeOriginStemField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::Fenrario.Apex.Client.Common.Core.Models.DomainInstance RouteInstanceField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExcludeDestinationStem {
            get {
                return this.ExcludeDestinationStemField;
            }
            set {
                this.ExcludeDestinationStemField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExcludeOriginStem {
            get {
                return this.ExcludeOriginStemField;
            }
            set {
                this.ExcludeOriginStemField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Fenrario.Apex.Client.Common.Core.Models.DomainInstance RouteInstance {
            get {
                return this.RouteInstanceField;
            }
            set {
                this.RouteInstanceField = value;
            }
        }
    }

    /// <summary>
    /// Same shape as GenerateRouteTravelPathOptions, except that it names a route template instance
    /// instead of a route instance, under its own contract Name.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="GenerateRouteTemplateTravelPathOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts" +
        "")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class GenerateRouteTemplateTravelPathOptions : global::Fenrario.Apex.Client.Common.Core.Models.TravelPathOptions {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::Fenrario.Apex.Client.Common.Core.Models.DomainInstance RouteTemplateInstanceField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Fenrario.Apex.Client.Common.Core.Models.DomainInstance RouteTemplateInstance {
            get {
                return this.RouteTemplateInstanceField;
            }
            set {
                this.RouteTemplateInstanceField = value;
            }
        }
    }

    /// <summary>
    /// Declares no data members of its own, so any elements in the response body are held only in
    /// ExtensionData. A returned instance tells the caller nothing unless that data is read.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ResumeDataFeedResult", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts" +
        "")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class ResumeDataFeedResult : object, global::System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// The only field in this contract. Without it, every element of the response would be
        /// discarded on read.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
    }
}
