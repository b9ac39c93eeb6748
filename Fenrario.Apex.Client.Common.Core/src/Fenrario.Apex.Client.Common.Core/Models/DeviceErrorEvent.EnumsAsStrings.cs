using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
  /// <summary>
  /// Manual partial of generated <see cref="DeviceErrorEvent" /> class.
  /// </summary>
  public partial class DeviceErrorEvent
  {
    #region Enums as Strings

    #region Type

    /// <summary>
    /// The device error type.
    /// </summary>
    [DataMember]  // by default, DataMember does not serialize enums as strings!
    public DeviceErrorType Type
    {
      get
      {
        DeviceErrorType type;
        // A null or unparseable DeviceErrorType_Type gives the enum's zero value instead of
        // throwing.
        Enum.TryParse<DeviceErrorType>(DeviceErrorType_Type, out type);
        return type;
      }
      // Only the string field holds the value; this writes the member name there.
      set { this.DeviceErrorType_Type = value.ToString(); }
    }

    #endregion Type

    #endregion
  }
}
