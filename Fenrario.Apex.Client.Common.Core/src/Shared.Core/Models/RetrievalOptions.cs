using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Base.Measurement;


namespace Fenrario.Apex.Client.Common.Core.Models {
  /// <summary>
  /// Defines a data container for location comment information.
  /// </summary>
  [DebuggerStepThrough]
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), Serializable, DataContract(Name = "LocationCommentInfo", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataContracts")]
  public class LocationCommentInfo : IExtensibleDataObject
  {
    [NonSerialized]
    private ExtensionDataObject extensionDataField;
    [OptionalField]
    private LocationComment LocationCommentField;
    [OptionalField]
    private String LocationDescriptionField;
    [OptionalField]
    private String LocationIdentifierField;
    [OptionalField]
    private Int64 LocationVersionField;
    [OptionalField]
    private WorldTimeZone TimeZoneField;

    public ExtensionDataObject ExtensionData
    {
      get { return extensionDataField; }
      set { extensionDataField = value; }
    }

    [DataMember]
    public LocationComment LocationComment
    {
      get { return LocationCommentField; }
      set { LocationCommentField = value; }
    }

    [DataMember]
    public String LocationDescription
    {
      get { return LocationDescriptionField; }
      set { LocationDescriptionField = value; }
    }

    [DataMember]
    public String LocationIdentifier
    {
      get { return LocationIdentifierField; }
      set { LocationIdentifierField = value; }
    }

    [DataMember]
    public Int64 LocationVersion
    {
      get { return LocationVersionField; }
      set { LocationVersionField = value; }
    }

    [DataMember]
    public WorldTimeZone TimeZone
    {
      get { return TimeZoneField; }
      set { TimeZoneField = value; }
    }
  }

  /// <summary>
  /// Defines the set of options shared between retrieval methods for retrieving equipment and its associated history.
  /// </summary>
  [DebuggerStepThrough]
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), Serializable, DataContract(Name = "InternalRetrieveEquipmentDataHistoryEncodedOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataContracts")]
  [KnownType(typeof(RetrievePositionHistoryReportOptions))]
  public class InternalRetrieveEquipmentDataHistoryEncodedOptions : IExtensibleDataObject
  {
    [NonSerialized]
    private ExtensionDataObject extensionDataField;
    [OptionalField]
    private DateTime EndDateTimeField;
    [OptionalField]
    private Int64 EquipmentEntityKeyField;
    [OptionalField]
    private RegionContext RegionContextField;
    [OptionalField]
    private String Region_MobileDataSource_GpsStreamSourceField;
    [OptionalField]
    private SpeedUnit SpeedUnitField;
    [OptionalField]
    private DateTime StartDateTimeField;
    public ExtensionDataObject ExtensionData
    {
      get { return extensionDataField; }
      set { extensionDataField = value; }
    }

    /// <summary>
    /// Gets or sets the ending date and time used to limit the boundary of the equipment history being retrieved.
    /// </summary>
    [DataMember]
    public DateTime EndDateTime
    {
      get { return EndDateTimeField; }
      set { EndDateTimeField = value; }
    }
    [DataMember]
    public Int64 EquipmentEntityKey
    {
      get { return EquipmentEntityKeyField; }
      set { EquipmentEntityKeyField = value; }
    }
    [DataMember]
    public RegionContext RegionContext
    {
      get { return RegionContextField; }
      set { RegionContextField = value; }
    }
    [DataMember]
    public String Region_MobileDataSource_GpsStreamSource
    {
      get { return Region_MobileDataSource_GpsStreamSourceField; }
      set { Region_MobileDataSource_GpsStreamSourceField = value; }
    }
    [DataMember]
    public SpeedUnit SpeedUnit
    {
      get { return SpeedUnitField; }
      set { SpeedUnitField = value; }
    }

    /// <summary>
    /// Gets or sets the starting date and time used to limit the boundary of the equipment history being retrieved.
    /// </summary>
    [DataMember]
    public DateTime StartDateTime
    {
      get { return StartDateTimeField; }
      set { StartDateTimeField = value; }
    }
    [DataMember]
    public Region.MobileDataSource GpsStreamSource
    {
      get {
        Region.MobileDataSource result;
        Enum.TryParse(Region_MobileDataSource_GpsStreamSource,out result);
        return result;
      }
      set {
        this.Region_MobileDataSource_GpsStreamSource = value.ToString();
      }
    }
  }

  /// <summary>
  /// Defines the set of options shared between retrieval methods for retrieving equipment and its associated history within a specified proximity.
  /// </summary>
  [DebuggerStepThrough]
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), Serializable, DataContract(Name = "InternalRetrieveEquipmentDataHistoryByProximityEncodedOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataContracts")]
  [KnownType(typeof(RetrievePositionHistoryByProximityReportOptions))]
  public class InternalRetrieveEquipmentDataHistoryByProximityEncodedOptions : IExtensibleDataObject
  {
    [NonSerialized]
    private ExtensionDataObject extensionDataField;
    [OptionalField]
    private DateTime EndDateTimeField;
    [OptionalField]
    private Coordinate ProximitySearchPointField;
    [OptionalField]
    private RegionContext RegionContextField;
    [OptionalField]
    private String Region_MobileDataSource_GpsStreamSourceField;
    [OptionalField]
    private Distance SearchDistanceThresholdField;
    [OptionalField]
    private SpeedUnit SpeedUnitField;
    [OptionalField]
    private DateTime StartDateTimeField;
    public ExtensionDataObject ExtensionData
    {
      get { return extensionDataField; }
      set { extensionDataField = value; }
    }

    /// <summary>
    /// Gets or sets the ending date and time used to limit the boundary of the equipment history being retrieved.
    /// </summary>
    [DataMember]
    public DateTime EndDateTime
    {
      get { return EndDateTimeField; }
      set { EndDateTimeField = value; }
    }

    /// <summary>
    /// Gets or sets the coordinate to use when determining if an equipment history item is within the distance to search from the location.
    /// </summary>
    [DataMember]
    public Coordinate ProximitySearchPoint
    {
      get { return ProximitySearchPointField; }
      set { ProximitySearchPointField = value; }
    }
    [DataMember]
    public RegionContext RegionContext
    {
      get { return RegionContextField; }
      set { RegionContextField = value; }
    }
    [DataMember]
    public String Region_MobileDataSource_GpsStreamSource
    {
      get { return Region_MobileDataSource_GpsStreamSourceField; }
      set { Region_MobileDataSource_GpsStreamSourceField = value; }
    }

    /// <summary>
    /// Gets or sets the distance used to determine if the equipment history item is located within the defined boundary.
    /// </summary>
    [DataMember]
    public Distance SearchDistanceThreshold
    {
      get { return SearchDistanceThresholdField; }
      set { SearchDistanceThresholdField = value; }
    }
    [DataMember]
    public SpeedUnit SpeedUnit
    {
      get { return SpeedUnitField; }
      set { SpeedUnitField = value; }
    }

    /// <summary>
    /// Gets or sets the starting date and time used to limit the boundary of the equipment history being retrieved.
    /// </summary>
    [DataMember]
    public DateTime StartDateTime
    {
      get { return StartDateTimeField; }
      set { StartDateTimeField = value; }
    }
    [DataMember]
    public Region.MobileDataSource GpsStreamSource
    {
      get {
        Region.MobileDataSource result;
        Enum.TryParse(Region_MobileDataSource_GpsStreamSource,out result);
        return result;
      }
      set {
        this.Region_MobileDataSource_GpsStreamSource = value.ToString();
      }
    }
  }

  /// <summary>
  /// Defines the set of extended options used when retrieving the positions for a particular equipment entity.
  /// </summary>
  [DebuggerStepThrough]
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), Serializable, DataContract(Name = "RetrievePositionHistoryReportOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataContracts")]
  public class RetrievePositionHistoryReportOptions : InternalRetrieveEquipmentDataHistoryEncodedOptions
  {
    [OptionalField]
    private WorldTimeZone TimeZoneField;

    [DataMember]
    public WorldTimeZone TimeZone
    {
      get { return TimeZoneField; }
      set { TimeZoneField = value; }
    }
  }

  /// <summary>
  /// Defines the set of extended options used when retrieving the positions for a particular equipment entity within a proximity of a location.
  /// </summary>
  [DebuggerStepThrough]
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), Serializable, DataContract(Name = "RetrievePositionHistoryByProximityReportOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataContracts")]
  public class RetrievePositionHistoryByProximityReportOptions : InternalRetrieveEquipmentDataHistoryByProximityEncodedOptions
  {
    [OptionalField]
    private Nullable<Int64> LocationEntityKeyField;
    [OptionalField]
    private WorldTimeZone TimeZoneField;
    [DataMember]
    public Nullable<Int64> LocationEntityKey
    {
      get { return LocationEntityKeyField; }
      set { LocationEntityKeyField = value; }
    }
    [DataMember]
    public WorldTimeZone TimeZone
    {
      get { return TimeZoneField; }
      set { TimeZoneField = value; }
    }
  }
}
