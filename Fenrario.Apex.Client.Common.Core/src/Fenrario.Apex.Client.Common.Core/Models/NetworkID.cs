namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// The primary key to all objects being queried from the persistent data storage. All queries performed of persistent data storage will reference NetworkID as an input. All queries performed of persistent data storage will return an object constructed with a NetworkID. A NetworkID uniquely identifies an object being queried of the persistent data storage. NetworkID's are only returned from persistent data storage with the most recent edit to the map. In this way they are not dependant on a particular map edit. 
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NetworkID", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class NetworkID : ImmutableObject
    {
        /// <summary>
        /// The numeric value of this unique identifier. 
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private long ValueField;

        /// <summary>
        /// The numeric value of this unique identifier. 
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Value
        {
            get
            {
                return this.ValueField;
            }
            set
            {
                this.ValueField = value;
            }
        }
    }
}
