/*
 * Edits a rolling routing session. Populate copies an entity into these properties, taking stored
 * dates, weeks and business week for existing or rolled-forward sessions and defaults for new
 * ones. PrepareItem writes the properties back into the entity, turning weeks into a day count.
 * Validate checks the edited values in a fixed order and returns the first failure. The region key
 * captured at construction is stamped onto every prepared item, and the business week is held in a
 * child days-of-the-week view model rather than a field here.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Routing.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.ViewModels {

    /// <summary>
    /// A view model that wraps a <see cref="RollingRoutingSession"/> and provides
    /// change tracking and INotifyPropertyChanged implementation as well
    /// as view-specific additions for this type of routing session.
    /// </summary>
    public class RollingSessionViewModel
        : EntityViewModel<RollingRoutingSession> {
        /// <summary>
        /// Inclusive range for NumberOfWeeks, checked only in Validate; the setter accepts any
        /// value.
        /// </summary>
        private const int MinWeeks = 1;
        private const int MaxWeeks = 4;
        private long _regionEntityKey;
        private DateTime _sessionDate;
        /// <summary>
        /// Matches the default that Populate applies to new sessions.
        /// </summary>
        private int _numberOfWeeks = 2;
        private string _description;
        private SessionMode _sessionMode;
        private Depot _depot;
        private string _depotLookupText;
        private bool _doNotPurge;
        private bool _businessWeekEnabled = true;
        private StrategicRoutingSession _linkedStrategicSession;

        #region Constructors

        /// <summary>
        /// Initializes a new <see cref="RollingSessionViewModel"/>.
        /// </summary>
        public RollingSessionViewModel(IDaysOfTheWeekViewModel daysOfTheWeekViewModel,
                                       SingleRegionContext regionContext) {
            // The region key must have a value here; it is read once and written to every item
            // that PrepareItem fills.
            _regionEntityKey = regionContext.RegionEntityKey.Value;
            this.BusinessWeekViewModel = daysOfTheWeekViewModel;
            // The business week editor is registered as a child of this view model, and its
            // DaysOfWeek is what gets loaded, validated and saved.
            this.AddChild(this.BusinessWeekViewModel);
        }

        #endregion Constructors

        #region Common Properties - begin
        /// <summary>
        /// Get or sets the start date of the session.
        /// </summary>
        public DateTime SessionDate {
            get => _sessionDate;
            set {
                if (this._sessionDate != value) {
                    this._sessionDate = value;
                    this.OnPropertyChanged("SessionDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets the number of weeks for the session.
        /// </summary>
        public int NumberOfWeeks {
            get => _numberOfWeeks;
            set {
                if (this._numberOfWeeks != value) {
                    this._numberOfWeeks = value;
                    // Any change in week count re-enables business week editing.
                    this.BusinessWeekEnabled = true;
                    this.OnPropertyChanged("NumberOfWeeks");
                }
            }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description {
            get => _description;
            set {
                if (this._description != value) {
                    this._description = value;
                    this.OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Gets or sets the session mode.
        /// </summary>
        public SessionMode SessionMode {
            get => _sessionMode;
            set {
                if (this._sessionMode != value) {
                    this._sessionMode = value;
                    this.OnPropertyChanged("SessionMode");
                }
            }
        }

        /// <summary>
        /// Gets or sets the depot.
        /// </summary>
        public Depot Depot {
            get => _depot;
            set {
                if (this._depot != value) {
                    this._depot = value;
                    this.OnPropertyChanged("Depot");
                }

                // Runs even when the depot is unchanged, and writes the backing field directly, so
                // the lookup text follows the depot without raising a DepotLookupText
                // notification; a null depot leaves the text as it was.
                if (value != null) {
                    this._depotLookupText = value.ToString();
                }
            }
        }

        /// <summary>
        /// Gets or sets the DepotLookupText.
        /// </summary>
        public string DepotLookupText {
            get => _depotLookupText;
            set {
                if (this._depotLookupText != value) {
                    this._depotLookupText = value;
                    this.OnPropertyChanged("DepotLookupText");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the session must not be purged.
        /// </summary>
        public bool DoNotPurge {
            get => _doNotPurge;
            set {
                if (this._doNotPurge != value) {
                    this._doNotPurge = value;
                    this.OnPropertyChanged("DoNotPurge");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Effective Business Week view model.
        /// </summary>
        public IDaysOfTheWeekViewModel BusinessWeekViewModel { get; set; }
        /// <summary>
        /// Gets or sets the enabled business week
        /// </summary>
        public bool BusinessWeekEnabled {
            get => _businessWeekEnabled;
            set {
                if (this._businessWeekEnabled != value) {
                    this._businessWeekEnabled = value;
                    this.OnPropertyChanged("BusinessWeekEnabled");
                }
            }
        }
        #endregion

        public StrategicRoutingSession LinkedStrategicSession {
            get => _linkedStrategicSession;
            set {
                if (this._linkedStrategicSession != value) {
                    this._linkedStrategicSession = value;
                    this.OnPropertyChanged("LinkedStrategicSession");
                }
            }
        }

        /// <summary>
        /// Returns the given date if it is a Monday, otherwise the next Monday after it; the time
        /// of day is kept.
        /// </summary>
        private DateTime GetNextMonday(DateTime startDate) {
            if (startDate.DayOfWeek == System.DayOfWeek.Monday) return startDate;
            // Days forward to Monday. For a Wednesday (3) this is (1 - 3 + 7) % 7 = 5, and for a
            // Sunday (0) it is (1 - 0 + 7) % 7 = 1.
            int onejanDayOfWeek = ((int)System.DayOfWeek.Monday - (int)startDate.DayOfWeek + 7) % 7;
            if (onejanDayOfWeek == 0) onejanDayOfWeek = 7;
            return startDate.AddDays(onejanDayOfWeek);
        }

        #region IEntityViewModel Member
        /// <summary>
        /// Populates this <see cref="RollingSessionViewModel"/> from an
        /// underlying <see cref="RollingRoutingSession"/>.
        /// </summary>
        /// <param name="item"><see cref="RollingRoutingSession"/> to use populating the <see cref="RollingSessionViewModel"/>.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public override void Populate(RollingRoutingSession item, EntityEditState editState, System.Collections.ObjectModel.Collection<RollingRoutingSession> existingEntities = default) {
            base.Populate(item, editState, default);
            // A null description is shown as an empty string, so it passes the description check
            // in Validate.
            this.Description = item.Description ?? string.Empty;
            this.SessionMode = item.Mode;
            this.Depot = item.Depot;
            this.LinkedStrategicSession = item.LinkedStrategicSession;
            // Stored timing is used only for existing or rolled-forward sessions; any other edit
            // state gets defaults.
            if (editState == EntityEditState.RollForward || editState == EntityEditState.Existing) {
                // Integer division drops leftover days: 14 gives 2 weeks, and 10 gives 1.
                this.NumberOfWeeks = item.NumberOfTimeUnits / 7;
                this.SessionDate = item.SessionDateValue;
                this.BusinessWeekViewModel.DaysOfWeek = item.BusinessWeekValue;
                // Clears the unsaved flag after the stored values are loaded. The new-session
                // branch does not clear it.
                this.HasUnsavedChanges = false;
            } else {
                this.NumberOfWeeks = 2;
                // Uses the current region context rather than the one passed to the constructor.
                this.BusinessWeekViewModel.DaysOfWeek = SingleRegionContext.Current.Region.BusinessWeek;
                // A new session starts on the next Monday from today, or today if it is Monday.
                this.SessionDate = this.GetNextMonday(DateTime.Today);
            }
            this.DoNotPurge = item.DoNotPurge;
            this.BusinessWeekEnabled = true;

            // set to true when validation is needed.
            // Ensures controls displayed in error templates when opening windows.
            this.NeedsValidation = true;
        }

        /// <summary>
        /// Prepares an <see cref="RollingRoutingSession"/> from an
        /// underlying <see cref="RollingSessionViewModel"/>.
        /// </summary>
        /// <param name="item"><see cref="RollingRoutingSession"/> to use preparing from the <see cref="RollingSessionViewModel"/>.</param>
        public override void PrepareItem(ref RollingRoutingSession item) {
            base.PrepareItem(ref item);

            item.BusinessWeekValue = this.BusinessWeekViewModel.DaysOfWeek;
            item.RegionEntityKey = _regionEntityKey;
            item.SessionDateValue = this.SessionDate;
            // Stored as days, so 3 weeks becomes 21 with a Day unit, which Populate divides back
            // by 7.
            item.NumberOfTimeUnits = this.NumberOfWeeks * 7;
            item.TimeUnitType = TimeUnit.Day;
            item.Description = this.Description;
            item.Mode = this.SessionMode;
            item.Depot = this.Depot;
            // Clears the depot key when no depot is chosen, so the item does not keep a key for a
            // depot it no longer has.
            if (this.Depot != null) {
                item.DepotEntityKey = this.Depot.EntityKey;
            } else {
                item.DepotEntityKey = null;
            }
            item.DoNotPurge = this.DoNotPurge;
            // Every item prepared here is marked as a rolling session, whatever it held before.
            item.IsRollingSession = true;
            item.LinkedStrategicSession = this.LinkedStrategicSession;

            this.HasUnsavedChanges = false;
        }

        /// <summary>
        /// Called by client code to perform validation
        /// </summary>
        /// <returns>The <see cref="ValidationResult"/>.</returns>
        public override ValidationResult Validate() {
            ValidationResult validationResult;
            //Validation rule for Description
            if (!string.IsNullOrWhiteSpace(this.Description)) {
                // A blank description is allowed. A non-blank one must pass the strategic
                // session's description validator.
                validationResult = StrategicRoutingSession.DescriptionValidator.Validate(this.Description, System.Globalization.CultureInfo.CurrentUICulture);
                if (!validationResult.IsValid) {
                    return validationResult;
                }
            }

            // The start date is checked only for new or rolled-forward sessions, so an existing
            // session keeps its stored date even if that date would now fail the check.
            if (this.EditState == EntityEditState.New || this.EditState == EntityEditState.RollForward) {
                //Validation rule for start date
                validationResult = StrategicRoutingSession.StartDateValidator.Validate(this.SessionDate, System.Globalization.CultureInfo.CurrentUICulture);
                if (!validationResult.IsValid) {
                    return validationResult;
                }
            }

            // For example, 0 or 5 weeks fails with a message naming the active weeks caption and
            // the bounds 1 and 4.
            if (this.NumberOfWeeks < MinWeeks || this.NumberOfWeeks > MaxWeeks) {
                return new ValidationResult(false,
                                string.Format(ProjectResources.X0MustBeBetweenX1AndX2,
                                              SessionEditView.ActiveWeeksCaption,
                                              MinWeeks,
                                              MaxWeeks));
            }
            //Validation rule for Business Week
            validationResult = RoutingSession.BusinessWeekValidator.Validate(this.BusinessWeekViewModel.DaysOfWeek, System.Globalization.CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid) {
                return validationResult;
            }

            //Validation rule for depot
            if ((Depot == null) && (!(String.IsNullOrEmpty(DepotLookupText)))) {
                return new ValidationResult(false, string.Format(ProjectResources.InvalidPropertyTitleFormat, ProjectResources.DepotTitle));
            }
            // Base validation runs only after every check above has passed.
            return base.Validate();
        }
        #endregion
    }
}
