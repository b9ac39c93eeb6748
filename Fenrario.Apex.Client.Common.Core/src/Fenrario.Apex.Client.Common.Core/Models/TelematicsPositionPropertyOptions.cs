/*
 * Holds four Boolean flags, for coordinate, speed, telematics device key and timestamp, and
 * exchanges them as a data contract. Each property reads and writes only its own field.
 */
using System;
using System.Runtime.Serialization;
using Fenrario.Base.QueryExpressions;
using Fenrario.Base.Spatial;
using Fenrario.Base.Temporal;
using Fenrario.Apex.Client.Common.Foundation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DataContract(Name="TelematicsPositionPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    public class TelematicsPositionPropertyOptions : RegionBasedAggregateRootEntityPropertyOptions
    {
        [DataMember()]
        public Boolean Coordinate
        {
            get { return _Coordinate; }
            set { _Coordinate = value; }
        }
        [OptionalField]
        private Boolean _Coordinate;
        [DataMember()]
        public Boolean Speed
        {
            get { return _Speed; }
            set { _Speed = value; }
        }
        [OptionalField]
        private Boolean _Speed;
        /// <summary>
        /// TelematicsDeviceEntityKey is the only key flag here. Like the others, it is written to
        /// messages even when false.
        /// </summary>
        [DataMember()]
        public Boolean TelematicsDeviceEntityKey
        {
            get { return _TelematicsDeviceEntityKey; }
            set { _TelematicsDeviceEntityKey = value; }
        }
        [OptionalField]
        private Boolean _TelematicsDeviceEntityKey;
        [DataMember()]
        public Boolean Timestamp
        {
            get { return _Timestamp; }
            set { _Timestamp = value; }
        }
        [OptionalField]
        private Boolean _Timestamp;
    }
}
