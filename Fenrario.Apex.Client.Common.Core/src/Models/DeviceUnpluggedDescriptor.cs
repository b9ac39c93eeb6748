namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceUnpluggedDescriptor", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataCon" +
        "tracts.ResourceExceptionRuleFunctions")]
    public class DeviceUnpluggedDescriptor : Fenrario.Apex.Client.Common.Core.Models.ResourceExceptionSpecialDescriptor
    {
        
        /// <summary>
        /// Initializes a new instance of the DeviceUnpluggedDescriptor class.
        /// </summary>
        public DeviceUnpluggedDescriptor()
        {
        }
    }
}
