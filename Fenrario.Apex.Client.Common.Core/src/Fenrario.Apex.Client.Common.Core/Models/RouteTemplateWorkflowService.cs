using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    ///     An object containing information to replace data on the route template.  Each property is annotated as
    ///     an optional <see cref="DataMemberAttribute" /> so that clients can send this argument with missing elements.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "UpdateRouteTemplates", Namespace = "http://fenrario.com/apex/")]
    public class UpdateRouteTemplates : IExtensibleDataObject
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        /// <summary>
        /// Holds elements that are not part of this contract.
        /// </summary>
        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        /// <summary>
        ///     The general information for the request.
        /// </summary>
        [DataMember(IsRequired = false)]
        public RegionContext context { get; set; }

        /// <summary>
        ///     The list of route templates for the request.  See <see cref="SaveRouteTemplateArgs"/> for a description of
        ///     arguments that are required.
        /// </summary>
        [DataMember(IsRequired = false)]
        public SaveRouteTemplateArgs[] routeArgsList { get; set; }

        /// <summary>
        ///     Optional attributes on the route template.
        /// </summary>
        [DataMember(IsRequired = false, Order = 2)]
        public RouteTemplatePropertyOptions propertyOptions { get; set; }

    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "CombineRouteTemplates", Namespace = "http://fenrario.com/apex/")]
    public class CombineRouteTemplates : IExtensibleDataObject
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        /// <summary>
        /// Holds elements that are not part of this contract.
        /// </summary>
        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        /// <summary>
        /// The context of where to operate
        /// </summary>
        [DataMember(IsRequired = false)]
        public RegionContext context { get; set; }

        [DataMember(IsRequired = false)]
        public DomainInstance destinationRouteTemplateInstance { get; set; }

        [DataMember(IsRequired = false)]
        public DomainInstance[] routeTemplateInstances { get; set; }

    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "SequenceRouteTemplateRange", Namespace = "http://fenrario.com/apex/")]
    public class SequenceRouteTemplateRange : IExtensibleDataObject
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        /// <summary>
        /// Holds elements that are not part of this contract.
        /// </summary>
        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        /// <summary>
        /// The context of where to operate
        /// </summary>
        [DataMember(IsRequired = false)]
        public RegionContext context { get; set; }

        [DataMember(IsRequired = false)]
        public DomainInstance routeTemplateInstance { get; set; }

        /// <summary>
        /// This represents the first stop template entity key.
        /// </summary>
        [DataMember(IsRequired = false, Order = 2)]
        public long firstStopTemplateEntityKey { get; set; }

        /// <summary>
        /// This represents the last stop template entity key.
        /// </summary>
        [DataMember(IsRequired = false, Order = 3)]
        public long lastStopTemplateEntityKey { get; set; }

    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "InsertStopTemplates", Namespace = "http://fenrario.com/apex/")]
    public class InsertStopTemplates : IExtensibleDataObject
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        /// <summary>
        /// Holds elements that are not part of this contract.
        /// </summary>
        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        /// <summary>
        /// The context of where to operate
        /// </summary>
        [DataMember(IsRequired = false)]
        public RegionContext context { get; set; }

        /// <summary>
        /// Contains all the service location entity keys of the stop templates which are required in an account.
        /// </summary>
        [DataMember(IsRequired = false)]
        public long[] serviceLocationEntityKeys { get; set; }

        /// <summary>
        /// Contains the position where the stop templates will go.
        /// </summary>
        [DataMember(IsRequired = false, Order = 2)]
        public TemplatePlacement placement { get; set; }

    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "InsertStopTemplatesAtBestPosition", Namespace = "http://fenrario.com/apex/")]
    public class InsertStopTemplatesAtBestPosition : IExtensibleDataObject
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        /// <summary>
        /// Holds elements that are not part of this contract.
        /// </summary>
        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        /// <summary>
        /// The context of where to operate
        /// </summary>
        [DataMember(IsRequired = false)]
        public RegionContext context { get; set; }

        /// <summary>
        /// Contains all the service location entity keys of the stop templates which are required in an account.
        /// </summary>
        [DataMember(IsRequired = false)]
        public long[] serviceLocationEntityKeys { get; set; }

        [DataMember(IsRequired = false, Order = 2)]
        public DomainInstance destinationRouteTemplateInstance { get; set; }

    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DeleteStopTemplates", Namespace = "http://fenrario.com/apex/")]
    public class DeleteStopTemplates : IExtensibleDataObject
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        /// <summary>
        /// Holds elements that are not part of this contract.
        /// </summary>
        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        /// <summary>
        /// The context of where to operate
        /// </summary>
        [DataMember(IsRequired = false)]
        public RegionContext context { get; set; }

        [DataMember(IsRequired = false)]
        public DomainInstance routeTemplateInstance { get; set; }

        [DataMember(IsRequired = false)]
        public long[] stopTemplateEntityKeys { get; set; }

    }
}
