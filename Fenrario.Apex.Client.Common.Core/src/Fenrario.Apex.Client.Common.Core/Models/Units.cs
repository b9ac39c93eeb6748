namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents a distance quantity.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Base.Measurement", Name = "Distance")]
    [Serializable]
    public struct Distance1 : IExtensibleDataObject
    {
        /// <summary>
        /// This is a struct, so copies made on assignment or boxing hold their own ExtensionData.
        /// Both data members are IsRequired, so deserialization fails when _unit or _value is
        /// missing from the input.
        /// </summary>
        [NonSerialized]
        private ExtensionDataObject extensionData;

        /// <summary>
        /// Gets or sets the data of members this contract version does not know.
        /// </summary>
        public ExtensionDataObject ExtensionData
        {
            get { return extensionData; }
            set { extensionData = value; }
        }

        /// <summary>
        /// Gets the unit of measurement.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DistanceUnit1 _unit { get; set; }
        
        /// <summary>
        /// Gets the value of the quantity, in the <see cref="_unit"/> of measurement.
        /// </summary>
        [DataMember(IsRequired = true)]
        public double _value { get; set; }
    }
}
