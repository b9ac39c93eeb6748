/*
 * Client-side half of the break template entity. The three rule settings travel as strings in the
 * data contract, and the typed Placement, SpanStart and ConsideredTime properties parse and write
 * those strings. The display helpers and ConsiderDriveTimeOnly read through those typed
 * properties. The conversion methods copy the template into its two derived contract types, and
 * equality rests on the entity key alone.
 */
using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	public partial class BreakTemplate : System.IComparable
	{
		/// <summary>
		/// Each enum member gets a static alias on the class itself; SpanStartType.Driving has
		/// none.
		/// </summary>
		public static readonly BreakTemplate.TimeType TimeTypeRealTime = TimeType.RealTime;
		public static readonly BreakTemplate.TimeType TimeTypeDrivingTime = TimeType.DrivingTime;
		public static readonly BreakTemplate.PlacementRule PlacementRuleAfterClosestStopToThreshold = PlacementRule.AfterClosestStopToThreshold;
		public static readonly BreakTemplate.PlacementRule PlacementRuleAfterStopBeforeThreshold = PlacementRule.AfterStopBeforeThreshold;
		public static readonly BreakTemplate.SpanStartType SpanStartTypeBeginningOfRoute = SpanStartType.BeginningOfRoute;
		public static readonly BreakTemplate.SpanStartType SpanStartTypeLastBreak = SpanStartType.LastBreak;

		/// <summary>
		/// Static rules shared by all instances; each only carries the localized caption of the
		/// field it checks.
		/// </summary>
		public static Validation.TimeSpanValidationRule BreakLengthValidator = new Validation.TimeSpanValidationRule { ValidatedProperty = Resources.ProjectResources.BreakTemplateBreakLengthTitle };
		public static Validation.TimeSpanValidationRule TargetSpanValidator = new Validation.TimeSpanValidationRule { ValidatedProperty = Resources.ProjectResources.BreakTemplateTargetSpanTitle };

		public bool ConsiderDriveTimeOnly
		{
			// False whenever the stored string is null or unparseable, because ConsideredTime then
			// falls back to RealTime.
			get { return ConsideredTime == TimeType.DrivingTime; }
		}

		public string LocalizedSpanStart
		{
			get { return SpanStart.ToLocalizedString(); }
		}
		public string LocalizedPlacement
		{
			get { return Placement.ToLocalizedString(); }
		}

        public PassTemplateBreakTemplate ToPassTemplateBreakTemplate()
        {
            // Copies through the typed properties, so the rule strings are rewritten as member
            // names: a stored null Placement becomes "AfterClosestStopToThreshold" in the copy.
            // Members not listed keep the new object's defaults.
            return new PassTemplateBreakTemplate
            {
                Action = Action,
                BreakLength = BreakLength,
                ConsideredTime = ConsideredTime,
                EntityKey = EntityKey,
                IsRecurring = IsRecurring,
                Paid = Paid,
                Placement = Placement,
                SpanStart = SpanStart,
                TargetSpan = TargetSpan
            };
        }

        public PassBreakTemplate ToPassBreakTemplate()
        {
            return new PassBreakTemplate
            {
                Action = Action,
                BreakLength = BreakLength,
                ConsideredTime = ConsideredTime,
                EntityKey = EntityKey,
                IsRecurring = IsRecurring,
                Paid = Paid,
                Placement = Placement,
                SpanStart = SpanStart,
                TargetSpan = TargetSpan
            };
        }

        public override bool Equals(object obj)
        {
            // The as-cast accepts derived types, so a PassBreakTemplate equals a BreakTemplate
            // with the same key.
            BreakTemplate other = obj as BreakTemplate;
            if (other == null)
            {
                return false;
            }

            return EntityKey.Equals(other.EntityKey);
        }
        public override int GetHashCode()
        {
            // Mixing in typeof(BreakTemplate) rather than GetType() keeps the hash the same across
            // derived types, matching Equals.
            return EntityKey.GetHashCode() ^ typeof(BreakTemplate).GetHashCode();
        }

        [DataMember]
        public BreakTemplate.PlacementRule Placement
        {
            get
            {
                var e = BreakTemplate.PlacementRule.AfterClosestStopToThreshold;
                // TryParse fails on null or unknown text and then writes the enum's zero value,
                // the same member the local starts with; numeric text such as "1" parses to
                // AfterStopBeforeThreshold.
                Enum.TryParse(PlacementRule_Placement, out e);
                return e;
            }
            set { PlacementRule_Placement = value.ToString(); }
        }
        [DataMember]
        public BreakTemplate.SpanStartType SpanStart
        {
            get
            {
                var e = BreakTemplate.SpanStartType.BeginningOfRoute;
                Enum.TryParse(SpanStartType_SpanStart, out e);
                return e;
            }
            // Stores the member name; SpanStart = LastBreak writes "LastBreak", which the getter
            // parses back.
            set { SpanStartType_SpanStart = value.ToString(); }
        }
        [DataMember]
        public BreakTemplate.TimeType ConsideredTime
        {
            get
            {
                var e = BreakTemplate.TimeType.RealTime;
                // Same fallback as Placement: a null string reads as RealTime.
                Enum.TryParse(TimeType_ConsideredTime, out e);
                return e;
            }
            set { TimeType_ConsideredTime = value.ToString(); }
        }
	}
}
