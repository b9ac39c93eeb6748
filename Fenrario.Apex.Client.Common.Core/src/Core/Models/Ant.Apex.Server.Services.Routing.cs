using System.CodeDom.Compiler;
namespace Fenrario.Apex.Client.Common.Core.Models {

  #pragma warning disable 1591

  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
  [System.SerializableAttribute()]
  [System.Runtime.Serialization.DataContractAttribute(Name="SaveRoutePlanRouteArgs", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routi" +
    "ng.DataContracts")]
  public class SaveRoutePlanRouteArgs : DataTransferObject {
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string DescriptionField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private long[] EquipmentEntityKeysField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string[] EquipmentIdentifiersField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string IdentifierField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private Fenrario.Apex.Client.Common.Core.Models.DomainInstance RouteField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private System.Nullable<System.DateTime> StartTimeField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private Fenrario.Apex.Client.Common.Core.Models.SaveRoutePlanStopArgs[] StopsField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string[] WorkerIdentifiersField;
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string Description {
      get {
        return this.DescriptionField;
      }
      set {
        this.DescriptionField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public long[] EquipmentEntityKeys {
      get {
        return this.EquipmentEntityKeysField;
      }
      set {
        this.EquipmentEntityKeysField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string[] EquipmentIdentifiers {
      get {
        return this.EquipmentIdentifiersField;
      }
      set {
        this.EquipmentIdentifiersField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string Identifier {
      get {
        return this.IdentifierField;
      }
      set {
        this.IdentifierField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Fenrario.Apex.Client.Common.Core.Models.DomainInstance Route {
      get {
        return this.RouteField;
      }
      set {
        this.RouteField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<System.DateTime> StartTime {
      get {
        return this.StartTimeField;
      }
      set {
        this.StartTimeField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Fenrario.Apex.Client.Common.Core.Models.SaveRoutePlanStopArgs[] Stops {
      get {
        return this.StopsField;
      }
      set {
        this.StopsField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string[] WorkerIdentifiers {
      get {
        return this.WorkerIdentifiersField;
      }
      set {
        this.WorkerIdentifiersField = value;
      }
    }
  }

  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
  [System.SerializableAttribute()]
  [System.Runtime.Serialization.DataContractAttribute(Name="SaveRoutePlanStopArgs", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routi" +
    "ng.DataContracts")]
  public class SaveRoutePlanStopArgs : DataTransferObject {
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private Fenrario.Apex.Client.Common.Core.Models.Address AddressField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private Fenrario.Apex.Client.Common.Core.Models.Coordinate CoordinateField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string OrderIdentifierField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private Fenrario.Apex.Client.Common.Core.Models.Quantities QuantitiesField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string ServiceLocationDescriptionField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private System.Nullable<long> ServiceLocationEntityKeyField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string ServiceLocationIdentifierField;
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Fenrario.Apex.Client.Common.Core.Models.Address Address {
      get {
        return this.AddressField;
      }
      set {
        this.AddressField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Fenrario.Apex.Client.Common.Core.Models.Coordinate Coordinate {
      get {
        return this.CoordinateField;
      }
      set {
        this.CoordinateField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string OrderIdentifier {
      get {
        return this.OrderIdentifierField;
      }
      set {
        this.OrderIdentifierField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Fenrario.Apex.Client.Common.Core.Models.Quantities Quantities {
      get {
        return this.QuantitiesField;
      }
      set {
        this.QuantitiesField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string ServiceLocationDescription {
      get {
        return this.ServiceLocationDescriptionField;
      }
      set {
        this.ServiceLocationDescriptionField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<long> ServiceLocationEntityKey {
      get {
        return this.ServiceLocationEntityKeyField;
      }
      set {
        this.ServiceLocationEntityKeyField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string ServiceLocationIdentifier {
      get {
        return this.ServiceLocationIdentifierField;
      }
      set {
        this.ServiceLocationIdentifierField = value;
      }
    }
  }

  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
  [System.SerializableAttribute()]
  [System.Runtime.Serialization.DataContractAttribute(Name="MoveUnassignedOrderGroupsOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routi" +
    "ng.DataContracts")]
  public class MoveUnassignedOrderGroupsOptions : DataTransferObject {
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private bool TemporaryGeocodeField;
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool TemporaryGeocode {
      get {
        return this.TemporaryGeocodeField;
      }
      set {
        this.TemporaryGeocodeField = value;
      }
    }
  }

  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
  [System.SerializableAttribute()]
  [System.Runtime.Serialization.DataContractAttribute(Name="PreviewRouteOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routi" +
    "ng.DataContracts")]
  public class PreviewRouteOptions : DataTransferObject {
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private Fenrario.Apex.Client.Common.Core.Models.PropertyInclusionMode InclusionModeField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private Fenrario.Apex.Client.Common.Core.Models.PropertyOptions PropertyOptionsField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private Fenrario.Apex.Client.Common.Core.Models.DomainInstance RouteInstanceField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private Fenrario.Apex.Client.Common.Core.Models.UnplannedOriginParameters UnplannedOriginParametersField;
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Fenrario.Apex.Client.Common.Core.Models.PropertyInclusionMode InclusionMode {
      get {
        return this.InclusionModeField;
      }
      set {
        this.InclusionModeField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Fenrario.Apex.Client.Common.Core.Models.PropertyOptions PropertyOptions {
      get {
        return this.PropertyOptionsField;
      }
      set {
        this.PropertyOptionsField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Fenrario.Apex.Client.Common.Core.Models.DomainInstance RouteInstance {
      get {
        return this.RouteInstanceField;
      }
      set {
        this.RouteInstanceField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Fenrario.Apex.Client.Common.Core.Models.UnplannedOriginParameters UnplannedOriginParameters {
      get {
        return this.UnplannedOriginParametersField;
      }
      set {
        this.UnplannedOriginParametersField = value;
      }
    }
  }

  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
  [System.SerializableAttribute()]
  [System.Runtime.Serialization.DataContractAttribute(Name="UnplannedOriginParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routi" +
    "ng.DataContracts")]
  public class UnplannedOriginParameters : DataTransferObject {
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private Fenrario.Apex.Client.Common.Core.Models.Coordinate CoordinateField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private System.Nullable<long> RouteEntityKeyField;
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Fenrario.Apex.Client.Common.Core.Models.Coordinate Coordinate {
      get {
        return this.CoordinateField;
      }
      set {
        this.CoordinateField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<long> RouteEntityKey {
      get {
        return this.RouteEntityKeyField;
      }
      set {
        this.RouteEntityKeyField = value;
      }
    }
  }

  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
  [System.SerializableAttribute()]
  [System.Runtime.Serialization.DataContractAttribute(Name="CopyRouteToSessionOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routi" +
    "ng.DataContracts")]
  public class CopyRouteToSessionOptions : DataTransferObject {
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private Fenrario.Apex.Client.Common.Core.Models.PropertyInclusionMode ReturnInclusionModeField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private Fenrario.Apex.Client.Common.Core.Models.PropertyOptions ReturnPropertyOptionsField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private long RouteEntityKeyField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private long SessionEntityKeyField;
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Fenrario.Apex.Client.Common.Core.Models.PropertyInclusionMode ReturnInclusionMode {
      get {
        return this.ReturnInclusionModeField;
      }
      set {
        this.ReturnInclusionModeField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Fenrario.Apex.Client.Common.Core.Models.PropertyOptions ReturnPropertyOptions {
      get {
        return this.ReturnPropertyOptionsField;
      }
      set {
        this.ReturnPropertyOptionsField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public long RouteEntityKey {
      get {
        return this.RouteEntityKeyField;
      }
      set {
        this.RouteEntityKeyField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public long SessionEntityKey {
      get {
        return this.SessionEntityKeyField;
      }
      set {
        this.SessionEntityKeyField = value;
      }
    }
  }

  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
  [System.SerializableAttribute()]
  [System.Runtime.Serialization.DataContractAttribute(Name="RetrieveRoutesOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routi" +
    "ng.DataContracts")]
  public class RetrieveRoutesOptions : DataTransferObject {
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private Fenrario.Apex.Client.Common.Core.Models.EquipmentDescriptor[] EquipmentListField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private Fenrario.Apex.Client.Common.Core.Models.PropertyInclusionMode InclusionModeField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private int MaxResultsField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private long MobileDeviceEntityKeyField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private Fenrario.Apex.Client.Common.Core.Models.RouteDescriptor ParentRouteDescriptorField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private Fenrario.Apex.Client.Common.Core.Models.PropertyOptions PropertyOptionsField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private bool RemoveBuAndRegionValidationField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string RouteRetrievalType_TypeField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private Fenrario.Apex.Client.Common.Core.Models.UnplannedOriginParameters UnplannedOriginParametersField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private Fenrario.Apex.Client.Common.Core.Models.WorkerDescriptor[] WorkerListField;
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Fenrario.Apex.Client.Common.Core.Models.EquipmentDescriptor[] EquipmentList {
      get {
        return this.EquipmentListField;
      }
      set {
        this.EquipmentListField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Fenrario.Apex.Client.Common.Core.Models.PropertyInclusionMode InclusionMode {
      get {
        return this.InclusionModeField;
      }
      set {
        this.InclusionModeField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public int MaxResults {
      get {
        return this.MaxResultsField;
      }
      set {
        this.MaxResultsField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public long MobileDeviceEntityKey {
      get {
        return this.MobileDeviceEntityKeyField;
      }
      set {
        this.MobileDeviceEntityKeyField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Fenrario.Apex.Client.Common.Core.Models.RouteDescriptor ParentRouteDescriptor {
      get {
        return this.ParentRouteDescriptorField;
      }
      set {
        this.ParentRouteDescriptorField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Fenrario.Apex.Client.Common.Core.Models.PropertyOptions PropertyOptions {
      get {
        return this.PropertyOptionsField;
      }
      set {
        this.PropertyOptionsField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool RemoveBuAndRegionValidation {
      get {
        return this.RemoveBuAndRegionValidationField;
      }
      set {
        this.RemoveBuAndRegionValidationField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string RouteRetrievalType_Type {
      get {
        return this.RouteRetrievalType_TypeField;
      }
      set {
        this.RouteRetrievalType_TypeField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Fenrario.Apex.Client.Common.Core.Models.UnplannedOriginParameters UnplannedOriginParameters {
      get {
        return this.UnplannedOriginParametersField;
      }
      set {
        this.UnplannedOriginParametersField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Fenrario.Apex.Client.Common.Core.Models.WorkerDescriptor[] WorkerList {
      get {
        return this.WorkerListField;
      }
      set {
        this.WorkerListField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalType Type {
      get {
        Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalType value;
        System.Enum.TryParse(this.RouteRetrievalType_Type, out value);
        return value;
      }
      set {
        this.RouteRetrievalType_Type = value.ToString();
      }
    }
  }

  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
  [System.SerializableAttribute()]
  [System.Runtime.Serialization.DataContractAttribute(Name="ServiceConfirmationInfo", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Service" +
    "s.Routing.DataContracts")]
  public class ServiceConfirmationInfo : DataTransferObject {
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private Fenrario.Apex.Client.Common.Core.Models.ServiceConfirmationAction.OrderIdentity[] AppliesToOrdersField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private Fenrario.Apex.Client.Common.Core.Models.Stop.Identity[] AppliesToStopsField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string ConsigneeField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string DeliveryDescriptionField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private byte[] DeliveryImageField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private byte[] SignatureImageField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private bool SkipSignatureField;
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Fenrario.Apex.Client.Common.Core.Models.ServiceConfirmationAction.OrderIdentity[] AppliesToOrders {
      get {
        return this.AppliesToOrdersField;
      }
      set {
        this.AppliesToOrdersField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Fenrario.Apex.Client.Common.Core.Models.Stop.Identity[] AppliesToStops {
      get {
        return this.AppliesToStopsField;
      }
      set {
        this.AppliesToStopsField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string Consignee {
      get {
        return this.ConsigneeField;
      }
      set {
        this.ConsigneeField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string DeliveryDescription {
      get {
        return this.DeliveryDescriptionField;
      }
      set {
        this.DeliveryDescriptionField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public byte[] DeliveryImage {
      get {
        return this.DeliveryImageField;
      }
      set {
        this.DeliveryImageField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public byte[] SignatureImage {
      get {
        return this.SignatureImageField;
      }
      set {
        this.SignatureImageField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool SkipSignature {
      get {
        return this.SkipSignatureField;
      }
      set {
        this.SkipSignatureField = value;
      }
    }
  }

  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
  [System.SerializableAttribute()]
  [System.Runtime.Serialization.DataContractAttribute(Name="ServiceConfirmationAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Servic" +
    "es.Routing.DataContracts")]
  public class ServiceConfirmationAction : MobileDeviceAction {
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private Fenrario.Apex.Client.Common.Core.Models.ServiceConfirmationInfo[] ServiceConfirmationInfosField;
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Fenrario.Apex.Client.Common.Core.Models.ServiceConfirmationInfo[] ServiceConfirmationInfos {
      get {
        return this.ServiceConfirmationInfosField;
      }
      set {
        this.ServiceConfirmationInfosField = value;
      }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceConfirmationAction.OrderIdentity", Namespace="http://schemas.datacontract.org/2004/07/" +
        "Fenrario.Apex.Server.Services.Routing.DataContracts")]
    public class OrderIdentity : DataTransferObject {
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string OrderIdentifierField;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private Fenrario.Apex.Client.Common.Core.Models.Stop.Identity StopKeyField;
      
      [System.Runtime.Serialization.DataMemberAttribute()]
      public string OrderIdentifier {
        get {
          return this.OrderIdentifierField;
        }
        set {
          this.OrderIdentifierField = value;
        }
      }
      
      [System.Runtime.Serialization.DataMemberAttribute()]
      public Fenrario.Apex.Client.Common.Core.Models.Stop.Identity StopKey {
        get {
          return this.StopKeyField;
        }
        set {
          this.StopKeyField = value;
        }
      }
    }
  }

  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
  [System.SerializableAttribute()]
  [System.Runtime.Serialization.DataContractAttribute(Name="VehicleBusComponent", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Ser" +
    "vices.Routing.DataContracts")]
  public class VehicleBusComponent : DataTransferObject {
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string ComponentIdentifierField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string SoftwareVersionField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private int SourceAddressField;
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string ComponentIdentifier {
      get {
        return this.ComponentIdentifierField;
      }
      set {
        this.ComponentIdentifierField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string SoftwareVersion {
      get {
        return this.SoftwareVersionField;
      }
      set {
        this.SoftwareVersionField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public int SourceAddress {
      get {
        return this.SourceAddressField;
      }
      set {
        this.SourceAddressField = value;
      }
    }
  }

  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
  [System.SerializableAttribute()]
  [System.Runtime.Serialization.DataContractAttribute(Name="CustomFormResponseInfo", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Serve" +
    "r.Services.Routing.DataContracts")]
  public class CustomFormResponseInfo : DataTransferObject {
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string CustomFormIdentifierField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private System.Nullable<long> EquipmentEntityKeyField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string LineItemIdentifierField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string OrderIdentifierField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string PerformedAt_PerformedAtField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private Fenrario.Apex.Client.Common.Core.Models.FormControlResponse[] ResponsesField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private System.Nullable<long> RouteEntityKeyField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private System.Nullable<long> StopEntityKeyField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private System.Nullable<long> WorkerEntityKeyField;
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string CustomFormIdentifier {
      get {
        return this.CustomFormIdentifierField;
      }
      set {
        this.CustomFormIdentifierField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<long> EquipmentEntityKey {
      get {
        return this.EquipmentEntityKeyField;
      }
      set {
        this.EquipmentEntityKeyField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string LineItemIdentifier {
      get {
        return this.LineItemIdentifierField;
      }
      set {
        this.LineItemIdentifierField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string OrderIdentifier {
      get {
        return this.OrderIdentifierField;
      }
      set {
        this.OrderIdentifierField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string PerformedAt_PerformedAt {
      get {
        return this.PerformedAt_PerformedAtField;
      }
      set {
        this.PerformedAt_PerformedAtField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Fenrario.Apex.Client.Common.Core.Models.FormControlResponse[] Responses {
      get {
        return this.ResponsesField;
      }
      set {
        this.ResponsesField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<long> RouteEntityKey {
      get {
        return this.RouteEntityKeyField;
      }
      set {
        this.RouteEntityKeyField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<long> StopEntityKey {
      get {
        return this.StopEntityKeyField;
      }
      set {
        this.StopEntityKeyField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<long> WorkerEntityKey {
      get {
        return this.WorkerEntityKeyField;
      }
      set {
        this.WorkerEntityKeyField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Fenrario.Apex.Client.Common.Core.Models.PerformedAt PerformedAt {
      get {
        Fenrario.Apex.Client.Common.Core.Models.PerformedAt value;
        System.Enum.TryParse(this.PerformedAt_PerformedAt, out value);
        return value;
      }
      set {
        this.PerformedAt_PerformedAt = value.ToString();
      }
    }
  }

  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
  [System.SerializableAttribute()]
  [System.Runtime.Serialization.DataContractAttribute(Name="DailyDistribution", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Serv" +
    "er.Services.Routing.DataContracts")]
  public class DailyDistribution : DataTransferObject {
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string DayOfWeek_DayField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private Fenrario.Apex.Client.Common.Core.Models.Quantities DeliveryQuantitiesField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private int WeekField;
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string DayOfWeek_Day {
      get {
        return this.DayOfWeek_DayField;
      }
      set {
        this.DayOfWeek_DayField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Fenrario.Apex.Client.Common.Core.Models.Quantities DeliveryQuantities {
      get {
        return this.DeliveryQuantitiesField;
      }
      set {
        this.DeliveryQuantitiesField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public int Week {
      get {
        return this.WeekField;
      }
      set {
        this.WeekField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Fenrario.Apex.Client.Common.Core.Models.DayOfWeek Day {
      get {
        Fenrario.Apex.Client.Common.Core.Models.DayOfWeek value;
        System.Enum.TryParse(this.DayOfWeek_Day, out value);
        return value;
      }
      set {
        this.DayOfWeek_Day = value.ToString();
      }
    }
  }

  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
  [System.SerializableAttribute()]
  [System.Runtime.Serialization.DataContractAttribute(Name="LocationCommentParam", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.A" +
    "pex.Server.Services.Routing.DataContracts")]
  public class LocationCommentParam : DataTransferObject {
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private System.Nullable<long> CommentKeyField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string ContentField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private System.Nullable<long> LocationEntityKeyField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string LocationIdField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string LocationRegionIdField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string LocationTypeField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string SenderField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private System.DateTime TimestampField;
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<long> CommentKey {
      get {
        return this.CommentKeyField;
      }
      set {
        this.CommentKeyField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string Content {
      get {
        return this.ContentField;
      }
      set {
        this.ContentField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<long> LocationEntityKey {
      get {
        return this.LocationEntityKeyField;
      }
      set {
        this.LocationEntityKeyField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string LocationId {
      get {
        return this.LocationIdField;
      }
      set {
        this.LocationIdField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string LocationRegionId {
      get {
        return this.LocationRegionIdField;
      }
      set {
        this.LocationRegionIdField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string LocationType {
      get {
        return this.LocationTypeField;
      }
      set {
        this.LocationTypeField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string Sender {
      get {
        return this.SenderField;
      }
      set {
        this.SenderField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.DateTime Timestamp {
      get {
        return this.TimestampField;
      }
      set {
        this.TimestampField = value;
      }
    }
  }

  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
  [System.SerializableAttribute()]
  [System.Runtime.Serialization.DataContractAttribute(Name="MoveRecurringOrderOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Ape" +
    "x.Server.Services.Routing.DataContracts")]
  public class MoveRecurringOrderOptions : DataTransferObject {
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private string PlacementMethodType_OrderPlacementMethodField;
    
    [System.Runtime.Serialization.OptionalFieldAttribute()]
    private System.Nullable<int> RequiredTimeUnitNumberField;
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string PlacementMethodType_OrderPlacementMethod {
      get {
        return this.PlacementMethodType_OrderPlacementMethodField;
      }
      set {
        this.PlacementMethodType_OrderPlacementMethodField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Nullable<int> RequiredTimeUnitNumber {
      get {
        return this.RequiredTimeUnitNumberField;
      }
      set {
        this.RequiredTimeUnitNumberField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Fenrario.Apex.Client.Common.Core.Models.MoveRecurringOrderOptions.PlacementMethodType OrderPlacementMethod {
      get {
        Fenrario.Apex.Client.Common.Core.Models.MoveRecurringOrderOptions.PlacementMethodType value;
        System.Enum.TryParse(this.PlacementMethodType_OrderPlacementMethod, out value);
        return value;
      }
      set {
        this.PlacementMethodType_OrderPlacementMethod = value.ToString();
      }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MoveRecurringOrderOptions.PlacementMethodType", Namespace="http://schemas.datacontract.org/2" +
        "004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    public enum PlacementMethodType {
      
      [System.Runtime.Serialization.EnumMemberAttribute()]
      AssignToBestPosition = 0,
      
      [System.Runtime.Serialization.EnumMemberAttribute()]
      MaintainCurrentAssignment = 1,
      
      [System.Runtime.Serialization.EnumMemberAttribute()]
      MaintainCurrentAndAssignUnroutedToBest = 2,
      
      [System.Runtime.Serialization.EnumMemberAttribute()]
      RemoveFromRoute = 3,

      [System.Runtime.Serialization.EnumMemberAttribute()]
      Move = 4,
    }
  }

  #pragma warning restore 1591
}
