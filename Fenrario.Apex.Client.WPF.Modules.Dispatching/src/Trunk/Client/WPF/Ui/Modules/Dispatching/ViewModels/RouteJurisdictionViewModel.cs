/*
 * Edits one route jurisdiction record: Populate copies a RouteJurisdiction into change-notifying
 * properties, PrepareItem writes them back, and Validate checks them before the base validation.
 * Populate must run before Validate to hand the uniqueness check the sibling records; without it
 * that check always passes. Distances and odometers are plain doubles here but nullable Distance
 * objects on the model, so an absent value is read as the view model's current number and written
 * back as a Distance.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Dispatching.Views.Resources;
using Fenrario.Base.SystemExtensions;
using Fenrario.Base.TimeZone;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    public class RouteJurisdictionViewModel : EntityViewModel<RouteJurisdiction>
    {
        private string _jurisdiction;
        private DateTime? _entryTime;
        private double _entryOdometer;
        private DateTime? _exitTime;
        private double _exitOdometer;
        private double _distanceTraveled;
        /// <summary>
        /// Sibling records passed to Populate, kept only for the duplicate check; null disables
        /// that check.
        /// </summary>
        private IEnumerable<RouteJurisdiction> _existingEntities;

        public string Jurisdiction
        {
            get { return _jurisdiction; }
            set
            {
                if (_jurisdiction != value)
                {
                    _jurisdiction = value;
                    OnPropertyChanged("Jurisdiction");
                }
            }
        }

        public double DistanceTraveled
        {
            get { return _distanceTraveled; }
            set
            {
                if (_distanceTraveled != value)
                {
                    _distanceTraveled = value;
                    OnPropertyChanged("DistanceTraveled");
                }
            }
        }

        public DateTime? EntryTime
        {
            get { return _entryTime; }
            set
            {
                if (_entryTime != value)
                {
                    _entryTime = value;
                    OnPropertyChanged("EntryTime");
                }
            }
        }

        public double EntryOdometer
        {
            get { return _entryOdometer; }
            set
            {
                if (_entryOdometer != value)
                {
                    _entryOdometer = value;
                    OnPropertyChanged("EntryOdometer");
                }
            }
        }

        public DateTime? ExitTime
        {
            get { return _exitTime; }
            set
            {
                if (_exitTime != value)
                {
                    _exitTime = value;
                    OnPropertyChanged("ExitTime");
                }
            }
        }

        public double ExitOdometer
        {
            get { return _exitOdometer; }
            set
            {
                if (_exitOdometer != value)
                {
                    _exitOdometer = value;
                    OnPropertyChanged("ExitOdometer");
                }
            }
        }

        /// <summary>
        /// Computed on every read from the current region's default time zone, not stored per
        /// record, and it raises no change notification.
        /// </summary>
        public WorldTimeZone TimeZone
        {
            get { return SingleRegionContext.Current.Region.Defaults.TimeZone.ToBaseWorldTimeZone(); }
        }

        public override void Populate(RouteJurisdiction item, EntityEditState editState, Collection<RouteJurisdiction> existingEntities = null)
        {
            base.Populate(item, editState, existingEntities);
            Jurisdiction = item.Jurisdiction;
            // A null distance leaves the property unchanged instead of zeroing it, so a fresh view
            // model keeps 0 while a reused one keeps its last loaded value.
            if (item.DistanceTraveled != null)
            {
                DistanceTraveled = item.DistanceTraveled.Value;
            }
            if (item.EntryOdometer != null)
            {
                EntryOdometer = item.EntryOdometer.Value;
            }
            if (item.ExitOdometer != null)
            {
                ExitOdometer = item.ExitOdometer.Value;
            }
            EntryTime = item.EntryTime;
            ExitTime = item.ExitTime;
            _existingEntities = existingEntities;
            // Cleared last, after every setter above has run, so loading a record leaves the
            // editor in the unchanged state.
            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref RouteJurisdiction item)
        {
            base.PrepareItem(ref item);
            item.Jurisdiction = Jurisdiction;
            // Every distance is written as a new Distance even if the record had none: a record
            // loaded with a null ExitOdometer into a new view model comes back with
            // ExitOdometer.Value 0.
            item.DistanceTraveled = new Distance { Value = DistanceTraveled };
            item.EntryTime = EntryTime;
            item.ExitTime = ExitTime;
            item.EntryOdometer = new Distance { Value = EntryOdometer };
            item.ExitOdometer=new Distance{Value = ExitOdometer};
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Runs the jurisdiction, entry time, distance and uniqueness checks in that order and
        /// returns the first failure; base.Validate runs only when all pass, and exit time and the
        /// odometers are not checked before it.
        /// </summary>
        public override ValidationResult Validate()
        {
            var result = RouteJurisdiction.JurisdictionValidator.Validate(Jurisdiction, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = RouteJurisdiction.EntryTimeValidator.Validate(EntryTime, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = RouteJurisdiction.DistanceValueValidator.Validate(DistanceTraveled, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = ValidateUniqueJurisdiction();
            if (!result.IsValid)
            {
                return result;
            }
            return base.Validate();
        }

        private ValidationResult ValidateUniqueJurisdiction()
        {
            if (_existingEntities == null)
            {
                return new ValidationResult(true, null);
            }

            // Skips the record with this view model's EntityKey so an edited record does not clash
            // with itself. A conflict is a jurisdiction equal ignoring case plus an identical
            // entry time, where two null times count as equal. Example: an existing "TX" at 08:00
            // and this record as "tx" at 08:00 with another key conflict, but "tx" at 09:00 does
            // not.
            bool hasConflicts = _existingEntities
                .Where(e => e.EntityKey != EntityKey)
                .Any(e => (string.Equals(e.Jurisdiction, Jurisdiction, StringComparison.OrdinalIgnoreCase) && e.EntryTime == EntryTime));

            if (hasConflicts)
            {
                return new ValidationResult(false, RouteJurisdictionEditView.DuplicateJurisdictionError);
            }

            return new ValidationResult(true, null);
        }
    }
}
