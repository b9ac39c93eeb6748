using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Base.Measurement;
using RnF = Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    ///     Defines a NavClient Action for a speed alert.
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    public class NavClientSpeedAlertAction : NavClientAction
    {
        /// <summary>
        ///     RnF.Base.Measurement.Speed The speed the vehicle is travelling at.
        /// </summary>
        [OptionalField]
        private Speed ActualSpeedField;

        /// <summary>
        ///     RnF.Base.Measurement.Distance The distance that the vehicle has travelled since the start of the action.
        /// </summary>
        [OptionalField]
        private Distance DistanceField;

        /// <summary>
        ///     System.DateTime The time that the speed alert was seen to end.
        /// </summary>
        [OptionalField]
        private DateTime EndTimestampField;

        /// <summary>
        ///     RnF.Foundation.Spatial.Coordinate The last known coordinate for the speed alert.
        /// </summary>
        [OptionalField]
        private Coordinate LastCoordinateField;

        /// <summary>
        ///     RnF.Base.Measurement.Speed The over limit threshold that we are alerting on.
        /// </summary>
        [OptionalField]
        private Speed OverLimitThresholdField;

        /// <summary>
        ///     RnF.Base.Measurement.Speed The posted speed limit is reported by Nav and may be 0kph if the posted speed limit is
        ///     not available.
        /// </summary>
        [OptionalField]
        private Speed PostedSpeedField;

        #region Serailzation

        /// <summary>
        ///     RnF.Base.Measurement.Speed The speed the vehicle is travelling at.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Speed ActualSpeed
        {
            get { return ActualSpeedField; }
            set { ActualSpeedField = value; }
        }

        /// <summary>
        ///     RnF.Base.Measurement.Distance The distance that the vehicle has travelled since the start of the action.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Distance Distance
        {
            get { return DistanceField; }
            set { DistanceField = value; }
        }

        /// <summary>
        ///     System.DateTime The time that the speed alert was seen to end.
        /// </summary>
        [DataMember(IsRequired = false)]
        public DateTime EndTimestamp
        {
            get { return EndTimestampField; }
            set { EndTimestampField = value; }
        }

        /// <summary>
        ///     RnF.Foundation.Spatial.Coordinate The last known coordinate for the speed alert.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Coordinate LastCoordinate
        {
            get { return LastCoordinateField; }
            set { LastCoordinateField = value; }
        }

        /// <summary>
        ///     RnF.Base.Measurement.Speed The over limit threshold that we are alerting on.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Speed OverLimitThreshold
        {
            get { return OverLimitThresholdField; }
            set { OverLimitThresholdField = value; }
        }

        /// <summary>
        ///     RnF.Base.Measurement.Speed The posted speed limit is reported by Nav and may be 0kph if the posted speed limit is
        ///     not available.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Speed PostedSpeed
        {
            get { return PostedSpeedField; }
            set { PostedSpeedField = value; }
        }

        #endregion // Serailzation
    }
}
