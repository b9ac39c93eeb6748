using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
  /// <summary>
  /// Manual partial of generated <see cref="AuditRecord" /> class.
  /// </summary>
  public partial class AuditRecord
  {
    #region Enums as Strings

    #region ChangeType

    /// <summary>
    /// The audit record change type.
    /// </summary>
    [DataMember]  // by default, DataMember does not serialize enums as strings!
    public AuditRecordChangeType ChangeType
    {
      get
      {
        AuditRecordChangeType changeType;
        // A null, empty or unmatched string leaves changeType at the enum's zero value; the
        // TryParse result is ignored, so bad input never throws.
        Enum.TryParse<AuditRecordChangeType>(AuditRecordChangeType_ChangeType, out changeType);
        return changeType;
      }
      set { this.AuditRecordChangeType_ChangeType = value.ToString(); }
    }

    #endregion ChangeType

    #endregion
  }
}
