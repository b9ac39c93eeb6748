using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Base.SystemExtensions;
using System.Xml.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
  [Serializable]
  [DebuggerStepThrough]
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(Name = "ITimePeriod", Namespace = "http://fenrario.com/apex/DataContracts/")]
  [KnownType(typeof(Fenrario.Apex.Client.Common.Core.Models.DailyTimePeriod))]
  [KnownType(typeof(Fenrario.Apex.Client.Common.Core.Models.TimePeriod))]
  [KnownType(typeof(Fenrario.Apex.Client.Common.Core.Models.WeeklyTimePeriod))]
  public class ITimePeriod : ImmutableObject
  {
  }
}
