/*
 * Edits one BreakTemplate. Populate copies the entity's fields into change-notifying properties,
 * PrepareItem copies them back, and Validate checks the target span and then the break length. The
 * entity's ConsideredTime appears here as a boolean: DrivingTime maps to true, and false is
 * written back as RealTime, so any other time type is saved as RealTime. Choosing the Driving span
 * start turns off recurrence.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels
{
    public class BreakTemplateViewModel : EntityViewModel<BreakTemplate>
    {
        #region Public Properties

        private TimeSpan _breakLength;

        private bool _consideredOnlyDriveTime;

        private bool _isRecurring;

        private bool _isPaid;

        private BreakTemplate.PlacementRule _placementRule;
        
        private BreakTemplate.SpanStartType _spanStartType;

        private TimeSpan _targetSpan;

        /// <summary>
        /// Stores the existing entities handed to Populate; the base Populate receives null in
        /// their place.
        /// </summary>
        private Collection<BreakTemplate> _existingEntites;

        /// <summary>
        /// The base class receives the break template title from the core resources.
        /// </summary>
        public BreakTemplateViewModel()
            : base(ProjectResources.BreakTemplateTitle)
        {
        }

        public TimeSpan BreakLength
        {
            get
            {
                return _breakLength;
            }

            set
            {
                // Like the other setters in this class, it compares the value through the getter
                // and raises a notification only on a real change.
                if (BreakLength != value)
                {
                    _breakLength = value;

                    OnPropertyChanged("BreakLength");
                }
            }
        }

        public bool ConsiderOnlyDriveTime
        {
            get
            {
                return _consideredOnlyDriveTime;
            }

            set
            {
                if (ConsiderOnlyDriveTime != value)
                {
                    _consideredOnlyDriveTime = value;

                    OnPropertyChanged("ConsiderOnlyDriveTime");
                }
            }
        }

        public bool IsRecurring
        {
            get
            {
                return _isRecurring;
            }

            set
            {
                if (IsRecurring != value)
                {
                    _isRecurring = value;

                    OnPropertyChanged("IsRecurring");
                }
            }
        }

        public bool IsPaid
        {
            get
            {
                return _isPaid;
            }

            set
            {
                if (IsPaid != value)
                {
                    _isPaid = value;

                    OnPropertyChanged("IsPaid");
                }
            }
        }

        public BreakTemplate.PlacementRule PlacementRule
        {
            get
            {
                return _placementRule;
            }

            set
            {
                if (PlacementRule != value)
                {
                    _placementRule = value;

                    OnPropertyChanged("PlacementRule");
                }
            }
        }

        public BreakTemplate.SpanStartType SpanStartType
        {
            get
            {
                return _spanStartType;
            }

            set
            {
                if (SpanStartType != value)
                {
                    _spanStartType = value;
                    
                    // A Driving span start forces IsRecurring to false, which raises its own
                    // notification before the SpanStartType notification.
                    if (SpanStartType == BreakTemplate.SpanStartType.Driving)
                    {
                        IsRecurring = false;
                    }

                    OnPropertyChanged("SpanStartType");
                }
            }
        }

        /// <summary>
        /// Gets or sets the target span.
        /// </summary>
        /// <value>
        /// The target span.
        /// </value>
        public TimeSpan TargetSpan
        {
            get
            {
                return _targetSpan;
            }

            set
            {
                if (TargetSpan != value)
                {
                    _targetSpan = value;

                    OnPropertyChanged("TargetSpan");
                }
            }
        }

        #endregion

        #region Presentation Behavior

        public override void Populate(BreakTemplate item, EntityEditState editState, Collection<BreakTemplate> existingEntities)
        {
            // Base population gets null for the existing entities instead of the collection passed
            // in.
            base.Populate(item, editState, null);

            BreakLength = item.BreakLength;
            // A true value here means only driving time counts toward the span; every other time
            // type loads as false.
            ConsiderOnlyDriveTime = item.ConsideredTime == BreakTemplate.TimeType.DrivingTime;
            IsRecurring = item.IsRecurring;
            IsPaid = item.Paid;
            PlacementRule = item.Placement;
            // Set after IsRecurring, so a Driving item always loads with IsRecurring false, even
            // if the entity stored true.
            SpanStartType = item.SpanStart;
            TargetSpan = item.TargetSpan;
            _existingEntites = existingEntities;
            // Cleared after every property has been set, so loading alone leaves no pending
            // changes.
            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref BreakTemplate item)
        {
            base.PrepareItem(ref item);

            item.BreakLength = BreakLength;
            // A false value writes RealTime, so a time type other than driving or real time cannot
            // survive a round trip.
            item.ConsideredTime = ConsiderOnlyDriveTime ? BreakTemplate.TimeType.DrivingTime : BreakTemplate.TimeType.RealTime;
            item.IsRecurring = IsRecurring;
            item.Paid = IsPaid;
            item.Placement = PlacementRule;
            item.SpanStart = SpanStartType;
            item.TargetSpan = TargetSpan;
            // Templates not in the New state are marked for update; a new template keeps the
            // Action it already had after base preparation.
            if (EditState != EntityEditState.New)
            {
                item.Action = ActionType.Update;
            }
            
            HasUnsavedChanges = false;
        }

        #endregion

        #region Validation Behavior

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <returns></returns>
        public override ValidationResult Validate()
        {
            // The target span is checked before the break length, and the first failure is
            // returned.
            ValidationResult result = BreakTemplate.TargetSpanValidator.Validate(TargetSpan, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = BreakTemplate.BreakLengthValidator.Validate(BreakLength, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            // This is the break length result, returned only when both checks passed.
            return result;
        }

        #endregion
    }
}
