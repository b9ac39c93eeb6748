using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "PassTemplateBreakTemplate", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public partial class PassTemplateBreakTemplate : BreakTemplate
	{
	}
}
