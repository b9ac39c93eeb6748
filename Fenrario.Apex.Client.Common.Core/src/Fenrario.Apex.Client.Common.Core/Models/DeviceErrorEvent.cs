using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
  [Serializable]
  [DebuggerStepThrough]
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(Name = "DeviceErrorEvent", Namespace = "http://fenrario.com/apex/DataContracts/")]
  public partial class DeviceErrorEvent : AggregateRootEntity
  {
    [OptionalField]
    private string DeviceErrorType_TypeField;

    [OptionalField]
    private long? EquipmentEntityKeyField;

    [OptionalField]
    private long TelematicsDeviceEntityKeyField;

    [OptionalField]
    private DateTime TimestampField;

    [DataMember]
    public string DeviceErrorType_Type
    {
      get { return this.DeviceErrorType_TypeField; }
      set { this.DeviceErrorType_TypeField = value; }
    }

    [DataMember]
    public long? EquipmentEntityKey
    {
      get { return this.EquipmentEntityKeyField; }
      set { this.EquipmentEntityKeyField = value; }
    }

    [DataMember]
    public long TelematicsDeviceEntityKey
    {
      get { return this.TelematicsDeviceEntityKeyField; }
      set { this.TelematicsDeviceEntityKeyField = value; }
    }

    [DataMember]
    public DateTime Timestamp
    {
      get { return this.TimestampField; }
      set { this.TimestampField = value; }
    }
  }
}
