using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Resources;
using System.Windows.Controls;
using System.Globalization;
using Microsoft.Practices.Prism.Events;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    /// <summary>
    /// Represents a view model where a Strategic Routing Session (Planning Session) ID can be retrieved from user input or from PlanningSessionContext service.
    /// </summary>
    public class StrategicSessionIdViewModel : BaseSessionIdViewModel
    {

        private readonly IEventAggregator _eventAggregator;
        private static readonly string _criteriaSessionEntityKey = "Criteria_SessionEntityKey";
        private ICustomLogger _logger;
        private StrategicRoutingSession _session;
        private string _sessionLookupText;

        /// <summary>
        /// Initializes a new instance of the <see cref="StrategicSessionIdViewModel" /> class.
        /// </summary>
        public StrategicSessionIdViewModel(ICustomLogger logger, IEventAggregator eventAggregator, ReportParameterDefinition[] parameterDefinitions, Report report)
            : base(parameterDefinitions, report)
        {
            _logger = logger;
            _eventAggregator = eventAggregator;
            // Starts from whatever session the planning context currently holds, which may be
            // null.
            this.StrategicRoutingSession = PlanningSessionContext.Current.Session;
            // Every later context change replaces the selected session. OnDispose removes this
            // subscription.
            _eventAggregator.GetEvent<PlanningSessionContextChangedEvent>().Subscribe(this.HandleRoutingSessionContextChangedEvent);
        }

        /// <summary>
        /// Updates the report parameter values using the content of the view model.
        /// </summary>
        public override void GetReportParameters()
        {
            // Needs a session to be set, because SessionEntityKey reads through it.
            UpdateReportParameter(_criteriaSessionEntityKey, this.SessionEntityKey);
        }

        /// <summary>
        /// Performs validation on the view model, intended to be overriden by subclasses..
        /// </summary>
        /// <returns>A <see cref="ValidationResult" /> object with the results of the validation.</returns>
        public override ValidationResult Validate()
        {
            var isValid = new ValidationResult(true, false);
            var analystsNotNullRule = new RequiredValidationRule { ValidatedProperty = ProjectResources.RoutingSessionCaption, Required = true };

            // Fails only when there is no session but lookup text is present. For example, text
            // typed that matched no session fails here, while empty text with no session passes
            // on.
            if (!(this.StrategicRoutingSession != null || string.IsNullOrEmpty(this.StrategicRoutingSessionLookupText)))
            {
                isValid = new ValidationResult(false, string.Format(Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources.InvalidPropertyTitleFormat, Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources.RoutingSessionTitle));
            }

            if (!isValid.IsValid)
            {
                return isValid;
            }

            // Empty lookup text with no session passes the check above and is handed to this
            // required rule.
            isValid = analystsNotNullRule.Validate(this.StrategicRoutingSession, CultureInfo.CurrentCulture);

            if (!isValid.IsValid)
            {
                return isValid;
            }

            return base.Validate();
        }

        /// <summary>
        /// Gets or sets the session identificiation number of the Planning Session 
        /// </summary>
        public long SessionEntityKey
        {
            // The key lives on the session object itself, so a session must be set before this is
            // read or written.
            get { return this._session.EntityKey; }

            private set
            {
                this._session.EntityKey = value;
                this.OnPropertyChanged("SessionEntityKey");
            }
        }

        /// <summary>
        /// Gets or sets the strategic routing session.
        /// </summary>
        /// <value>The strategic routing session used to store selection data.</value>
        public StrategicRoutingSession StrategicRoutingSession
        {
            get
            {
                return this._session;
            }

            set
            {
                _session = value;
                OnPropertyChanged("StrategicRoutingSession");
                // Writes the field directly, so the lookup text follows the session without
                // raising its own change notification.
                this._sessionLookupText = value == null ? string.Empty : value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the strategic routing session lookup text.
        /// </summary>
        /// <value>The strategic routing session lookup text.</value>
        public string StrategicRoutingSessionLookupText
        {
            get
            {
                return this._sessionLookupText;
            }

            set
            {
                // Notifies only on a real change, so setting the same text again raises nothing.
                if (this._sessionLookupText != value)
                {
                    this._sessionLookupText = value;
                    OnPropertyChanged("StrategicRoutingSessionLookupText");
                }
            }
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            // Unsubscribing stops context changes from calling into this instance after disposal.
            _eventAggregator.GetEvent<PlanningSessionContextChangedEvent>().Unsubscribe(this.HandleRoutingSessionContextChangedEvent);
        }

        private void HandleRoutingSessionContextChangedEvent(PlanningSessionContextChangedEventPayload payload)
        {
            // A context change overwrites any session the user selected. The payload's context
            // must not be null.
            this.StrategicRoutingSession = payload.PlanningSessionContext.Session;
        }
    }
}
