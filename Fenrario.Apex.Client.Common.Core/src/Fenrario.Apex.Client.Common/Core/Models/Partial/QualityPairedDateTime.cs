using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Provides additional logic for the model
    /// </summary>
    public partial class QualityPairedDateTime
    {
        /// <summary>
        /// Typed DataQuality.
        /// </summary>
        [DataMember]
        public DataQuality Quality
        {
            get
            {
                Enum.TryParse(DataQuality_Quality, out DataQuality modelEnumValue);

                return modelEnumValue;
            }

            set { DataQuality_Quality = value.ToString(); }
        }
    }
}
