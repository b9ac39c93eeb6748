/*
 * Declares eleven serializable data contracts, all under one data contract namespace for the
 * server's administration data contracts. Ten of them derive from DomainEntityPropertyOptions and
 * only add bool flags: each flag is a private field plus a public property of the same base name,
 * and every flag starts out false. Three of those classes also expose a second property, Type or
 * Method, that forwards to an existing flag, so one stored value travels under two wire names.
 * EnqueueMatrixBuildParameters is the exception: it carries a customer key, a build mode and an
 * array of region keys, and keeps unknown incoming members in ExtensionData.
 */
using System;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Holds eleven independent on/off flags and adds no logic to the inherited members. The Name
    /// and Namespace in the contract attribute are what the serializer matches against incoming and
    /// outgoing messages. Changing either one, or renaming a property, makes the two sides stop
    /// recognising each other's elements. A flag absent from a message then silently stays false
    /// rather than raising an error.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="CustomerDefaultsOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class CustomerDefaultsOptions : DomainEntityPropertyOptions   
    {
            /// <summary>
            /// The private fields are what binary serialization through [Serializable] reads and
            /// writes. OptionalField lets a stream that lacks this field still deserialize, leaving
            /// it at false. Renaming a field therefore breaks binary round-trips even when the
            /// public property keeps its name.
            /// </summary>
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool ActiveAlertWebAppFacilityEntityKeyField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool DatabaseEntityKeyField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool DeviceMessageProcessingFacilityEntityKeyField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool MapRenderingFacilityEntityKeyField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool MappingFacilityEntityKeyField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool QueryFacilityEntityKeyField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool RoutingFacilityEntityKeyField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool QuavitecRestServicesFacilityEntityKeyField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool QuavitecUvaServicesFacilityEntityKeyField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool QuavitecWebPortalFacilityEntityKeyField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool QuavitecWebServicesFacilityEntityKeyField;

            /// <summary>
            /// For the data contract serializer only [DataMember] members count, so the wire
            /// element name is this property's name, not the field's. The getter and setter store
            /// any bool as given, with no checks or side effects.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool ActiveAlertWebAppFacilityEntityKey {
                get {
                    return this.ActiveAlertWebAppFacilityEntityKeyField;
                }
                set {
                    this.ActiveAlertWebAppFacilityEntityKeyField = value;
                }
            }
            
            /// <summary>
            /// Unlike its neighbours, this name has no Facility part. The wire name is exactly
            /// DatabaseEntityKey, so a sender must use that spelling for the value to land here.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool DatabaseEntityKey {
                get {
                    return this.DatabaseEntityKeyField;
                }
                set {
                    this.DatabaseEntityKeyField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool DeviceMessageProcessingFacilityEntityKey {
                get {
                    return this.DeviceMessageProcessingFacilityEntityKeyField;
                }
                set {
                    this.DeviceMessageProcessingFacilityEntityKeyField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool MapRenderingFacilityEntityKey {
                get {
                    return this.MapRenderingFacilityEntityKeyField;
                }
                set {
                    this.MapRenderingFacilityEntityKeyField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool MappingFacilityEntityKey {
                get {
                    return this.MappingFacilityEntityKeyField;
                }
                set {
                    this.MappingFacilityEntityKeyField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool QueryFacilityEntityKey {
                get {
                    return this.QueryFacilityEntityKeyField;
                }
                set {
                    this.QueryFacilityEntityKeyField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool RoutingFacilityEntityKey {
                get {
                    return this.RoutingFacilityEntityKeyField;
                }
                set {
                    this.RoutingFacilityEntityKeyField = value;
                }
            }
            
            /// <summary>
            /// This property and the three that follow are plain flags like the others. Each maps
            /// one-to-one to its own backing field, so setting one never affects another.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool QuavitecRestServicesFacilityEntityKey {
                get {
                    return this.QuavitecRestServicesFacilityEntityKeyField;
                }
                set {
                    this.QuavitecRestServicesFacilityEntityKeyField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool QuavitecUvaServicesFacilityEntityKey {
                get {
                    return this.QuavitecUvaServicesFacilityEntityKeyField;
                }
                set {
                    this.QuavitecUvaServicesFacilityEntityKeyField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool QuavitecWebPortalFacilityEntityKey {
                get {
                    return this.QuavitecWebPortalFacilityEntityKeyField;
                }
                set {
                    this.QuavitecWebPortalFacilityEntityKeyField = value;
                }
            }
            
            /// <summary>
            /// To add a flag to this contract, add a field with OptionalField and a property with
            /// DataMember together. If the field is left out, binary serialization loses the value.
            /// If the attribute is left out, the data contract serializer ignores the property.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool QuavitecWebServicesFacilityEntityKey {
                get {
                    return this.QuavitecWebServicesFacilityEntityKeyField;
                }
                set {
                    this.QuavitecWebServicesFacilityEntityKeyField = value;
                }
            }
        }

    /// <summary>
    /// Carries fourteen stored flags but fifteen data members, because Type has no field of its
    /// own. As in the other option classes, every flag defaults to false and is independent, except
    /// for the ServerGroupType_Type and Type pair, which always hold the same value.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DatabaseServerGroupPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class DatabaseServerGroupPropertyOptions : DomainEntityPropertyOptions   
    {
            /// <summary>
            /// Binary serialization sees only these fourteen fields, so the Type alias never
            /// appears in a binary stream. It comes back automatically, because it reads
            /// ServerGroupType_Type.
            /// </summary>
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool AvailabilityGroupField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool BackupDirectoryField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool DescriptionField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool IdentifierField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool ListenerField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool MirrorServerField;

            /// <summary>
            /// MirrorServerPort and MirrorServer are separate flags. Setting one leaves the other
            /// unchanged, and nothing here keeps them consistent with each other.
            /// </summary>
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool MirrorServerPortField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool PrimaryReplicaServerField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool PrincipalServerField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool PrincipalServerPortField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool ServerField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool ServerGroupType_TypeField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool WitnessServerField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool WitnessServerPortField;

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool AvailabilityGroup {
                get {
                    return this.AvailabilityGroupField;
                }
                set {
                    this.AvailabilityGroupField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool BackupDirectory {
                get {
                    return this.BackupDirectoryField;
                }
                set {
                    this.BackupDirectoryField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool Description {
                get {
                    return this.DescriptionField;
                }
                set {
                    this.DescriptionField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool Identifier {
                get {
                    return this.IdentifierField;
                }
                set {
                    this.IdentifierField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool Listener {
                get {
                    return this.ListenerField;
                }
                set {
                    this.ListenerField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool MirrorServer {
                get {
                    return this.MirrorServerField;
                }
                set {
                    this.MirrorServerField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool MirrorServerPort {
                get {
                    return this.MirrorServerPortField;
                }
                set {
                    this.MirrorServerPortField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool PrimaryReplicaServer {
                get {
                    return this.PrimaryReplicaServerField;
                }
                set {
                    this.PrimaryReplicaServerField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool PrincipalServer {
                get {
                    return this.PrincipalServerField;
                }
                set {
                    this.PrincipalServerField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool PrincipalServerPort {
                get {
                    return this.PrincipalServerPortField;
                }
                set {
                    this.PrincipalServerPortField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool Server {
                get {
                    return this.ServerField;
                }
                set {
                    this.ServerField = value;
                }
            }
            
            /// <summary>
            /// This flag is the only storage behind both ServerGroupType_Type and Type. Changing
            /// its field or accessors changes what both wire names carry.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool ServerGroupType_Type {
                get {
                    return this.ServerGroupType_TypeField;
                }
                set {
                    this.ServerGroupType_TypeField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool WitnessServer {
                get {
                    return this.WitnessServerField;
                }
                set {
                    this.WitnessServerField = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool WitnessServerPort {
                get {
                    return this.WitnessServerPortField;
                }
                set {
                    this.WitnessServerPortField = value;
                }
            }
            
            /// <summary>
            /// Type forwards to ServerGroupType_Type, so both names read and write one bool.
            /// Example: setting Type = true makes ServerGroupType_Type return true, and an outgoing
            /// message carries both elements with the value true. On input, if the two elements
            /// disagree, whichever the serializer applies later decides the stored value. If only
            /// one element is present, that one sets it.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool Type {
                get {
                    // This getter goes through the ServerGroupType_Type property rather than its
                    // field, so any change to that property's getter also shows up here.
                    return this.ServerGroupType_Type;
                }
                set {
                    // Writing through the property keeps the alias in step with
                    // ServerGroupType_Type. There is no separate value to fall out of sync.
                    this.ServerGroupType_Type = value;
                }
            }
        }

    /// <summary>
    /// Holds three flags. CustomerDefaults here is a single bool, a separate member from the
    /// CustomerDefaultsOptions class above, and nothing links the two in this code.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SystemSettingsPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class SystemSettingsPropertyOptions : DomainEntityPropertyOptions   
    {
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool ComplianceDataRefreshField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool CustomerDefaultsField;

            /// <summary>
            /// The GP2 part of this name is used as it stands. It is also the exact wire element
            /// name the serializer matches.
            /// </summary>
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool GP2SettingsField;

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool ComplianceDataRefresh {
                get {
                    return this.ComplianceDataRefreshField;
                }
                set {
                    this.ComplianceDataRefreshField = value;
                }
            }

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool CustomerDefaults {
                get {
                    return this.CustomerDefaultsField;
                }
                set {
                    this.CustomerDefaultsField = value;
                }
            }

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool GP2Settings {
                get {
                    return this.GP2SettingsField;
                }
                set {
                    this.GP2SettingsField = value;
                }
            }
        }

    /// <summary>
    /// Holds four flags. Description and Identifier also appear in other option classes, but each
    /// class stores its own copy, so setting one here affects no other instance or type.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DatabasePropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class DatabasePropertyOptions : DomainEntityPropertyOptions   
    {
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool DatabaseServerGroupEntityKeyField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool DescriptionField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool IdentifierField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool PhysicalNameField;

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool DatabaseServerGroupEntityKey {
                get {
                    return this.DatabaseServerGroupEntityKeyField;
                }
                set {
                    this.DatabaseServerGroupEntityKeyField = value;
                }
            }

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool Description {
                get {
                    return this.DescriptionField;
                }
                set {
                    this.DescriptionField = value;
                }
            }

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool Identifier {
                get {
                    return this.IdentifierField;
                }
                set {
                    this.IdentifierField = value;
                }
            }

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool PhysicalName {
                get {
                    return this.PhysicalNameField;
                }
                set {
                    this.PhysicalNameField = value;
                }
            }
        }

    /// <summary>
    /// Holds two flags with the same field-plus-property pattern. A message that omits either one
    /// leaves it false.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ServiceInstanceInfoPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class ServiceInstanceInfoPropertyOptions : DomainEntityPropertyOptions   
    {
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool FacilityEntityKeyField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool MachineNameField;

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool FacilityEntityKey {
                get {
                    return this.FacilityEntityKeyField;
                }
                set {
                    this.FacilityEntityKeyField = value;
                }
            }

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool MachineName {
                get {
                    return this.MachineNameField;
                }
                set {
                    this.MachineNameField = value;
                }
            }
        }

    /// <summary>
    /// Holds two flags, Culture and Message, with no link between them. Both can be true, both
    /// false, or any mix.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SystemMessageLocalizedPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class SystemMessageLocalizedPropertyOptions : DomainEntityPropertyOptions   
    {
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool CultureField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool MessageField;

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool Culture {
                get {
                    return this.CultureField;
                }
                set {
                    this.CultureField = value;
                }
            }

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool Message {
                get {
                    return this.MessageField;
                }
                set {
                    this.MessageField = value;
                }
            }
        }

    /// <summary>
    /// Holds three flags. BeginTime and EndTime are bools here, not times, so nothing in this type
    /// orders or checks them against each other.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SystemMessagePropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class SystemMessagePropertyOptions : DomainEntityPropertyOptions   
    {
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool BeginTimeField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool EndTimeField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool LocalizedMessagesField;

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool BeginTime {
                get {
                    return this.BeginTimeField;
                }
                set {
                    this.BeginTimeField = value;
                }
            }

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool EndTime {
                get {
                    return this.EndTimeField;
                }
                set {
                    this.EndTimeField = value;
                }
            }

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool LocalizedMessages {
                get {
                    return this.LocalizedMessagesField;
                }
                set {
                    this.LocalizedMessagesField = value;
                }
            }
        }

    /// <summary>
    /// Like DatabaseServerGroupPropertyOptions, this class pairs a stored flag, ReportType_Type,
    /// with a Type alias. That gives four fields but five data members on the wire.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="AdminReportPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class AdminReportPropertyOptions : DomainEntityPropertyOptions   
    {
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool DescriptionField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool NameField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool ParameterDefinitionsField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool ReportType_TypeField;

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool Description {
                get {
                    return this.DescriptionField;
                }
                set {
                    this.DescriptionField = value;
                }
            }

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool Name {
                get {
                    return this.NameField;
                }
                set {
                    this.NameField = value;
                }
            }

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool ParameterDefinitions {
                get {
                    return this.ParameterDefinitionsField;
                }
                set {
                    this.ParameterDefinitionsField = value;
                }
            }

            /// <summary>
            /// ReportType_Type is the only storage for the report type flag, and Type reads and
            /// writes it too. On the binary path only this field is saved.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool ReportType_Type {
                get {
                    return this.ReportType_TypeField;
                }
                set {
                    this.ReportType_TypeField = value;
                }
            }

            /// <summary>
            /// Type forwards to ReportType_Type, so both names always hold the same bool. Example:
            /// deserializing a message with only Type = true sets ReportType_Type to true.
            /// Serializing afterwards then writes both elements as true.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool Type {
                get {
                    return this.ReportType_Type;
                }
                set {
                    this.ReportType_Type = value;
                }
            }
        }

    /// <summary>
    /// Holds nine independent flags, the most in any option class apart from
    /// CustomerDefaultsOptions and DatabaseServerGroupPropertyOptions. Disabled is itself just one
    /// of the flags: it does not switch the others off or change how they are stored.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="MapDatasetPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class MapDatasetPropertyOptions : DomainEntityPropertyOptions   
    {
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool DescriptionField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool DisabledField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool HistoricVendorField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool IdentifierField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool MapVendorEntityKeyField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool MapVendorIdentifierField;

            /// <summary>
            /// MapVersion and RoutenetVersion are separate flags. Setting one leaves the other at
            /// its current value.
            /// </summary>
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool MapVersionField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool RootPathField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool RoutenetVersionField;

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool Description {
                get {
                    return this.DescriptionField;
                }
                set {
                    this.DescriptionField = value;
                }
            }

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool Disabled {
                get {
                    return this.DisabledField;
                }
                set {
                    this.DisabledField = value;
                }
            }

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool HistoricVendor {
                get {
                    return this.HistoricVendorField;
                }
                set {
                    this.HistoricVendorField = value;
                }
            }

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool Identifier {
                get {
                    return this.IdentifierField;
                }
                set {
                    this.IdentifierField = value;
                }
            }

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool MapVendorEntityKey {
                get {
                    return this.MapVendorEntityKeyField;
                }
                set {
                    this.MapVendorEntityKeyField = value;
                }
            }

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool MapVendorIdentifier {
                get {
                    return this.MapVendorIdentifierField;
                }
                set {
                    this.MapVendorIdentifierField = value;
                }
            }

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool MapVersion {
                get {
                    return this.MapVersionField;
                }
                set {
                    this.MapVersionField = value;
                }
            }

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool RootPath {
                get {
                    return this.RootPathField;
                }
                set {
                    this.RootPathField = value;
                }
            }

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool RoutenetVersion {
                get {
                    return this.RoutenetVersionField;
                }
                set {
                    this.RoutenetVersionField = value;
                }
            }
        }

    /// <summary>
    /// Holds five stored flags and exposes six data members, because Method aliases
    /// NotificationMethod_Method. Binary serialization carries only the five fields.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="QueuedMessagePropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class QueuedMessagePropertyOptions : DomainEntityPropertyOptions   
    {
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool AttachmentsField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool BodyField;

            /// <summary>
            /// NotificationMethod_MethodField is the only storage for both
            /// NotificationMethod_Method and its Method alias.
            /// </summary>
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool NotificationMethod_MethodField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool RecipientField;

            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private bool SubjectField;

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool Attachments {
                get {
                    return this.AttachmentsField;
                }
                set {
                    this.AttachmentsField = value;
                }
            }

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool Body {
                get {
                    return this.BodyField;
                }
                set {
                    this.BodyField = value;
                }
            }

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool NotificationMethod_Method {
                get {
                    return this.NotificationMethod_MethodField;
                }
                set {
                    this.NotificationMethod_MethodField = value;
                }
            }

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool Recipient {
                get {
                    return this.RecipientField;
                }
                set {
                    this.RecipientField = value;
                }
            }

            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool Subject {
                get {
                    return this.SubjectField;
                }
                set {
                    this.SubjectField = value;
                }
            }

            /// <summary>
            /// Method forwards to NotificationMethod_Method, so writing either name updates the
            /// single shared field. Serialization emits both elements with equal values. When both
            /// arrive with different values, the one the serializer applies later wins.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool Method {
                get {
                    return this.NotificationMethod_Method;
                }
                set {
                    this.NotificationMethod_Method = value;
                }
            }
        }

    /// <summary>
    /// Unlike the option classes, this contract derives directly from object and carries real
    /// values instead of flags. Implementing IExtensibleDataObject lets members the local contract
    /// does not know survive a deserialize–serialize round trip through ExtensionData.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="EnqueueMatrixBuildParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.DataContracts")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class EnqueueMatrixBuildParameters : object, global::System.Runtime.Serialization.IExtensibleDataObject {
            
            /// <summary>
            /// NonSerialized keeps the extension data out of binary streams. After a binary round
            /// trip this field is null, and any unknown members collected earlier are dropped.
            /// </summary>
            [global::System.NonSerializedAttribute()]
            private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            /// <summary>
            /// A long key with no range check. If it is absent from the message it stays 0, and the
            /// code here does not tell that apart from an explicit 0.
            /// </summary>
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private long CustomerEntityKeyField;
            
            /// <summary>
            /// The enum defaults to its zero value when the message omits it, since nothing here
            /// assigns an initial mode.
            /// </summary>
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private MatrixBuildMode MatrixBuildModeField;
            
            /// <summary>
            /// The array defaults to null when absent, so readers must handle null as well as an
            /// empty array. The setter stores the caller's array reference itself, so later changes
            /// to that array show through this property.
            /// </summary>
            [global::System.Runtime.Serialization.OptionalFieldAttribute()]
            private long[] RegionEntityKeysField;
            
            /// <summary>
            /// The serializer fills ExtensionData during deserialization and writes it back out
            /// during serialization. Replacing or clearing it discards any unknown members received
            /// earlier.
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
            /// This is stored exactly as given, so a negative or zero key passes through unchanged
            /// to whatever consumes these parameters.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public long CustomerEntityKey {
                get {
                    return this.CustomerEntityKeyField;
                }
                set {
                    this.CustomerEntityKeyField = value;
                }
            }
            
            /// <summary>
            /// Any value of the enum's underlying type can be assigned, including one with no named
            /// member, since the setter does no validation.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public MatrixBuildMode MatrixBuildMode {
                get {
                    return this.MatrixBuildModeField;
                }
                set {
                    this.MatrixBuildModeField = value;
                }
            }
            
            /// <summary>
            /// Duplicate keys in the array are kept as they are, in their given order. Nothing here
            /// removes duplicates or sorts the keys.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public long[] RegionEntityKeys {
                get {
                    return this.RegionEntityKeysField;
                }
                set {
                    this.RegionEntityKeysField = value;
                }
            }
        }
}
