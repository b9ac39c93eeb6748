using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
  [Serializable]
  [DebuggerStepThrough]
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(Name = "AuditRecord", Namespace = "http://fenrario.com/apex/DataContracts/")]
  public partial class AuditRecord : AggregateRootEntity
  {
    [OptionalField]
    private string AuditRecordChangeType_ChangeTypeField;

    [OptionalField]
    private long ChangedEntityKeyField;

    [OptionalField]
    private string ChangedEntityTypeField;

    [OptionalField]
    private AuditRecordDetail[] DetailsField;

    [DataMember]
    public string AuditRecordChangeType_ChangeType
    {
      get { return this.AuditRecordChangeType_ChangeTypeField; }
      set { this.AuditRecordChangeType_ChangeTypeField = value; }
    }

    [DataMember]
    public long ChangedEntityKey
    {
      get { return this.ChangedEntityKeyField; }
      set { this.ChangedEntityKeyField = value; }
    }

    [DataMember]
    public string ChangedEntityType
    {
      get { return this.ChangedEntityTypeField; }
      set { this.ChangedEntityTypeField = value; }
    }

    [DataMember]
    public AuditRecordDetail[] Details
    {
      get { return this.DetailsField; }
      set { this.DetailsField = value; }
    }
  }
}
