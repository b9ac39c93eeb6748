/*
 * Persisted display settings for a recurring order grid, built on SerializableObject. Three enums
 * give the choices for the first day of the week and for how the weeks and days columns are shown.
 * SetDefaults fills in Monday, List, LetterMask and no appended routed day columns. Reconcile does
 * nothing and the schema version is 1. The static key is a fixed Guid for the routed recurring
 * orders view's configuration.
 */
using System;
using System.Runtime.Serialization;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Models
{
    [DataContract]
    public class RecurringOrderGridSettings : SerializableObject
    {
        /// <summary>
        /// Static unique identifier for the Recurring Order view in the Routes section.
        /// </summary>
        public static readonly Guid RoutedRecurringOrdersViewConfigurationKey = new Guid("7E091783-9F41-470d-9F85-4BB89EA3F421");

        /// <summary>
        /// Members have no explicit numbers, so each takes its position as its value (Sunday 0,
        /// Monday 1), and inserting a member shifts every later value.
        /// </summary>
        public enum WeeksColumnStartDay
        {
            Sunday,
            Monday
        }

        public enum WeeksColumnFormat
        {
            List,
            BinaryMask,
            XAndSpaceMask,
            None,
            Routed,
        }

        public enum DaysColumnFormat
        {
            LetterMask,
            BinaryMask,
            None,
            RouteId,
        }

        [DataMember]
        public WeeksColumnStartDay WeekStartDay { get; set; }

        [DataMember]
        public WeeksColumnFormat WeeksFormat { get; set; }

        [DataMember]
        public DaysColumnFormat DaysFormat { get; set; }

        [DataMember]
        public bool AppendRoutedDayColumns { get; set; }

        public override void SetDefaults()
        {
            WeekStartDay = WeeksColumnStartDay.Monday;
            WeeksFormat = WeeksColumnFormat.List;
            DaysFormat = DaysColumnFormat.LetterMask;
            AppendRoutedDayColumns = false;
        }

        protected override void Reconcile()
        {
        }

        protected override int CurrentSchemaVersion
        {
            get
            {
                return 1;
            }
        }
    }
}
