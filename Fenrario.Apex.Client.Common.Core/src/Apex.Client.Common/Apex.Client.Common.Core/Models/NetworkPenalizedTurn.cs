namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Linq;

    using Fenrario.Apex.Client.Common.Core.Resources;
    using Fenrario.Apex.Client.Common.Core.Validation;

    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContract(Name = "NetworkPenalizedTurn", Namespace = "http://dispatch.example/apex/DataContracts/")]
    public class NetworkPenalizedTurn : DataTransferObject
    {
        [System.Runtime.Serialization.OptionalField]
        private NetworkID[] OrderedArcIDsField;

        [System.Runtime.Serialization.OptionalField]
        private Coordinate TurnPenaltyPointField;

        [System.Runtime.Serialization.OptionalField]
        private NetworkTurnRule[] TurnRulesField;

        private const int _defaultTurnPenaltyInSec = 5;

        public static HourMinuteSecondStringValidationRule PenaltyValidator = new HourMinuteSecondStringValidationRule { ValidatedProperty = "Penalty" };

        public static readonly NetworkTurnAccessibility TurnAccessibilityAccessible = NetworkTurnAccessibility.Accessible;
        public static readonly NetworkTurnAccessibility TurnAccessibilityPenalized = NetworkTurnAccessibility.Penalized;
        public static readonly NetworkTurnAccessibility TurnAccessibilityRestricted = NetworkTurnAccessibility.Restricted;
        public static readonly NetworkTurnAccessibility TurnAccessibilityProhibited = NetworkTurnAccessibility.Prohibited;

        [System.Runtime.Serialization.DataMember]
        public NetworkID[] OrderedArcIDs
        {
            get
            {
                return this.OrderedArcIDsField;
            }
            set
            {
                this.OrderedArcIDsField = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public Coordinate TurnPenaltyPoint
        {
            get
            {
                return this.TurnPenaltyPointField;
            }
            set
            {
                this.TurnPenaltyPointField = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public NetworkTurnRule[] TurnRules
        {
            get
            {
                return this.TurnRulesField;
            }
            set
            {
                this.TurnRulesField = value;
            }
        }

        public NetworkPenalizedTurn()
        {
        }

        public NetworkTurnAccessibility Accessibility
        {
            get
            {
                NetworkTurnAccessibility accessibility = NetworkTurnAccessibility.Accessible;
                if (this.HasDirectionConflict() || this.HasElevationConflict())
                {
                    accessibility = NetworkTurnAccessibility.Prohibited;
                }
                else if (this.TurnRules != null && this.TurnRules.Length > 0)
                {
                    foreach (NetworkTurnRule rule in this.TurnRules)
                    {
                        if (rule.Penalty > System.TimeSpan.MinValue
                            && rule.Penalty < System.TimeSpan.MaxValue
                            && rule.Penalty != System.TimeSpan.Zero)
                        {
                            accessibility = NetworkTurnAccessibility.Penalized;
                            break;
                        }
                        if (rule.Penalty == System.TimeSpan.MaxValue)
                        {
                            accessibility = NetworkTurnAccessibility.Restricted;
                            break;
                        }
                    }
                }

                return accessibility;
            }
            set
            {
                if (this.Accessibility != value)
                {
                    switch (value)
                    {
                        case NetworkTurnAccessibility.Accessible:
                            if (this.TurnRules != null && this.TurnRules.Length != 0)
                            {
                                this.TurnRules[0].Penalty = System.TimeSpan.MinValue;
                            }
                            break;
                        case NetworkTurnAccessibility.Restricted:
                            if (this.TurnRules != null && this.TurnRules.Length != 0)
                            {
                                this.TurnRules[0].Penalty = System.TimeSpan.MaxValue;
                            }
                            break;
                        case NetworkTurnAccessibility.Penalized:
                            if (this.TurnRules != null && this.TurnRules.Length != 0)
                            {
                                this.TurnRules[0].Penalty = System.TimeSpan.FromSeconds(_defaultTurnPenaltyInSec);
                            }
                            break;
                    }
                }
            }
        }

        public string AccessibilityDescription
        {
            get
            {
                if (this.Accessibility == NetworkTurnAccessibility.Restricted)
                {
                    return ProjectResources.TurnAccessRestricted;
                }

                if (this.Accessibility == NetworkTurnAccessibility.Prohibited)
                {
                    return ProjectResources.TurnAccessProhibited;
                }

                if (this.Accessibility == NetworkTurnAccessibility.Penalized)
                {
                    return ProjectResources.TurnAccessPenalized;
                }

                return ProjectResources.TurnAccessAccessible;
            }
        }


        public System.TimeSpan TurnPenalty
        {
            get
            {
                System.TimeSpan penalty = System.TimeSpan.MinValue;

                if ((this.TurnRules != null)
                    && (this.TurnRules.Length > 0))
                {
                    penalty = this.TurnRules[0].Penalty;
                }

                return penalty;
            }
            set
            {
                if ((this.TurnRules != null)
                    && (this.TurnRules.Length > 0))
                {
                    this.TurnRules[0].Penalty = value;
                }
            }
        }

        public string PenaltyDescription
        {
            get
            {
                var retVal = string.Empty;
                if (HasElevationConflict())
                {
                    retVal = ProjectResources.TurnAccessProhibitedElevationConflict;
                }
                else if (HasDirectionConflict())
                {
                    retVal = ProjectResources.TurnAccessProhibitedDirectionConflict;
                }
                else if (this.Accessibility == NetworkTurnAccessibility.Restricted)
                {
                    retVal = ProjectResources.TurnAccessRestricted;
                }

                return retVal;
            }
        }

        public string AttachedArcsDescription
        {
            get
            {
                var topStreet = string.Empty;
                var bottomStreet = string.Empty;

                if (this.AttachedArcs.Count > 1)
                {
                    topStreet = this.AttachedArcs[0].Street;
                    bottomStreet = this.AttachedArcs[1].Street;
                }
                return string.Format("{0} - {1}", topStreet, bottomStreet);

            }
        }

        public System.Collections.Generic.List<NetworkArc> AttachedArcs { get; set; }

        public NetworkTravelDirection StartingArcTurnDirection
        {
            get
            {
                NetworkArc arc1 = AttachedArcs[0];
                NetworkArc arc2 = AttachedArcs[1];
                Fenrario.Base.Spatial.PointPath path1 = arc1.GetSpatialPointPath();
                Fenrario.Base.Spatial.PointPath path2 = arc2.GetSpatialPointPath();
                if (path1.LastPoint.Intersects(path2.FirstPoint)) return NetworkTravelDirection.OneWayTowardEnd;
                if (path1.FirstPoint.Intersects(path2.FirstPoint)) return NetworkTravelDirection.OneWayTowardStart;
                if (path1.FirstPoint.Intersects(path2.LastPoint)) return NetworkTravelDirection.OneWayTowardStart;
                if (path1.LastPoint.Intersects(path2.LastPoint)) return NetworkTravelDirection.OneWayTowardEnd;
                return NetworkTravelDirection.TwoWay;
            }
        }

        public NetworkTravelDirection EndingArcTurnDirection
        {
            get
            {
                NetworkArc arc1 = AttachedArcs[0];
                NetworkArc arc2 = AttachedArcs[1];
                Fenrario.Base.Spatial.PointPath path1 = arc1.GetSpatialPointPath();
                Fenrario.Base.Spatial.PointPath path2 = arc2.GetSpatialPointPath();
                if (path1.LastPoint.Intersects(path2.FirstPoint)) return NetworkTravelDirection.OneWayTowardEnd;
                if (path1.FirstPoint.Intersects(path2.FirstPoint)) return NetworkTravelDirection.OneWayTowardEnd;
                if (path1.FirstPoint.Intersects(path2.LastPoint)) return NetworkTravelDirection.OneWayTowardStart;
                if (path1.LastPoint.Intersects(path2.LastPoint)) return NetworkTravelDirection.OneWayTowardStart;
                return NetworkTravelDirection.TwoWay;
            }
        }

        private bool HasElevationConflict()
        {
            NetworkArc arc1 = AttachedArcs[0];
            NetworkArc arc2 = AttachedArcs[1];
            Fenrario.Base.Spatial.PointPath path1 = arc1.GetSpatialPointPath();
            Fenrario.Base.Spatial.PointPath path2 = arc2.GetSpatialPointPath();
            bool elevationConflict = false;
            if ((path1.LastPoint.Intersects(path2.FirstPoint) && arc1.EndZLevel != arc2.StartZLevel) ||
                 (path1.FirstPoint.Intersects(path2.FirstPoint) && arc1.StartZLevel != arc2.StartZLevel) ||
                 (path1.FirstPoint.Intersects(path2.LastPoint) && arc1.StartZLevel != arc2.EndZLevel) ||
                 (path1.LastPoint.Intersects(path2.LastPoint) && arc1.EndZLevel != arc2.EndZLevel))
            {
                elevationConflict = true;
            }
            return elevationConflict;
        }

        private bool HasDirectionConflict()
        {
            bool directionConflict = false;
            if (((AttachedArcs[0].TravelDirection != NetworkTravelDirection.TwoWay) && AttachedArcs[0].TravelDirection != StartingArcTurnDirection) || 
                ((AttachedArcs[1].TravelDirection != NetworkTravelDirection.TwoWay) && AttachedArcs[1].TravelDirection != EndingArcTurnDirection))
            {
                directionConflict = true;
            }
            return directionConflict;
        }

        public Elevation? Elevation
        {
            get
            {
                var retVal = Fenrario.Apex.Client.Common.Core.Models.Elevation.GroundLevel;

                NetworkArc arc = AttachedArcs[0];
                Fenrario.Apex.Client.Common.Core.Models.Coordinate arcStartPoint = arc.ShapePoints.Points[0];
                Fenrario.Apex.Client.Common.Core.Models.Coordinate arcEndPoint = arc.ShapePoints.Points.Last();

                if (HasElevationConflict())
                {
                    return null;
                }

                if (arcStartPoint.Latitude == this.TurnPenaltyPoint.Latitude && arcStartPoint.Longitude == this.TurnPenaltyPoint.Longitude)
                {
                    retVal = (Fenrario.Apex.Client.Common.Core.Models.Elevation)(int)arc.StartZLevel.Value;
                }
                else if (arcEndPoint.Latitude == this.TurnPenaltyPoint.Latitude && arcEndPoint.Longitude == this.TurnPenaltyPoint.Longitude)
                {
                    retVal = (Fenrario.Apex.Client.Common.Core.Models.Elevation)(int)arc.EndZLevel.Value;
                }

                return retVal;
            }
            set
            {
                int elevation = (int)value.Value;
                var arc = AttachedArcs[0];
                Fenrario.Apex.Client.Common.Core.Models.Coordinate arcStartPoint = arc.ShapePoints.Points[0];
                Fenrario.Apex.Client.Common.Core.Models.Coordinate arcEndPoint = arc.ShapePoints.Points.Last();
                if (arcStartPoint.Latitude == this.TurnPenaltyPoint.Latitude && arcStartPoint.Longitude == this.TurnPenaltyPoint.Longitude)
                {
                    arc.StartZLevel = elevation;
                }
                else if (arcEndPoint.Latitude == this.TurnPenaltyPoint.Latitude && arcEndPoint.Longitude == this.TurnPenaltyPoint.Longitude)
                {
                    arc.EndZLevel = elevation;
                }

                arc = AttachedArcs[1];
                arcStartPoint = arc.ShapePoints.Points[0];
                arcEndPoint = arc.ShapePoints.Points.Last();
                if (arcStartPoint.Latitude == this.TurnPenaltyPoint.Latitude && arcStartPoint.Longitude == this.TurnPenaltyPoint.Longitude)
                {
                    arc.StartZLevel = elevation;
                }
                else if (arcEndPoint.Latitude == this.TurnPenaltyPoint.Latitude && arcEndPoint.Longitude == this.TurnPenaltyPoint.Longitude)
                {
                    arc.EndZLevel = elevation;
                }
            }
        }

        public bool Toll
        {
            get
            {
                foreach (NetworkTurnRule rule in this.TurnRules ?? new NetworkTurnRule[0])
                {
                    if (rule.MoneyPenalty > 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
    }
}
