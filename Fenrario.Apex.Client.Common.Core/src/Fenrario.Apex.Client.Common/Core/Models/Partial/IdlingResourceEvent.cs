using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Provides additional logic for the model
    /// </summary>
    public partial class IdlingResourceEvent
    {
        /// <summary>
        /// Typed FuelDataSource.
        /// </summary>
        [DataMember]
        public FuelDataSource FuelDataSource
        {
            get
            {
                // A null or unknown string falls back to the zero value of FuelDataSource; parsing
                // is case-sensitive.
                Enum.TryParse(FuelDataSource_FuelDataSource, out FuelDataSource modelEnumValue);

                return modelEnumValue;
            }

            // Writing the name keeps the string field and the typed property in step.
            set { FuelDataSource_FuelDataSource = value.ToString(); }
        }
    }
}
