/*
 * Holds the routing session chosen for a report and passes that session's entity key to the report
 * as its session criterion. It starts from the session in RoutingSessionContext.Current, then
 * follows that context through the event aggregator, replacing the session whenever a
 * RoutingSessionContextChangedEvent arrives, until OnDispose unsubscribes. Validate first rejects
 * lookup text that matched no session, then requires a session, and only then defers to the base
 * rules. GetReportParameters reads SessionEntityKey from the current session, so it needs a
 * session to be set.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Events;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    public class SessionIdViewModel : BaseSessionIdViewModel
    {
        #region Class Members

        private ICustomLogger _logger;
        /// <summary>
        /// Name of the report parameter that receives the session's entity key in
        /// GetReportParameters.
        /// </summary>
        private static readonly string _criteriaSessionEntityKey = "Criteria_SessionEntityKey";

        private DailyRoutingSession _session;
        private string _sessionLookupText;
        private readonly IEventAggregator _eventAggregator;

        #endregion

        public SessionIdViewModel(ICustomLogger logger, IEventAggregator eventAggregator, ReportParameterDefinition[] parameterDefinitions, Report report)
            : base(parameterDefinitions, report)
        {
            _logger = logger;
            _eventAggregator = eventAggregator;

            // Goes through the property setter rather than the field, so the lookup text is also
            // set from the session.
            RoutingSession = RoutingSessionContext.Current.Session;

            // Paired with the Unsubscribe in OnDispose; without it the aggregator would keep
            // calling this instance after disposal.
            _eventAggregator.GetEvent<RoutingSessionContextChangedEvent>().Subscribe(HandleRoutingSessionContextChangedEvent);
        }

        #region - BaseSessionIdViewModel Overrides -

        public override void GetReportParameters()
        {
            UpdateReportParameter(_criteriaSessionEntityKey, SessionEntityKey);
        }

        public override ValidationResult Validate()
        {
            ValidationResult returnValue = new ValidationResult(true, false);

            RequiredValidationRule sessionRequiredValidationRule = new RequiredValidationRule
                                                                       {
                                                                           ValidatedProperty =
                                                                               ProjectResources.RoutingSessionCaption,
                                                                           Required = true
                                                                       };

            // Text was typed but resolved to no session, e.g. text "abc" with RoutingSession null,
            // so the input is reported as an invalid routing session value.
            if (RoutingSession == null && !string.IsNullOrEmpty(RoutingSessionLookupText))
            {
                returnValue = new ValidationResult(false,
                    string.Format(Infrastructure.Core.Resources.ProjectResources.InvalidPropertyTitleFormat, Infrastructure.Core.Resources.ProjectResources.RoutingSessionTitle));
            }

            if (!returnValue.IsValid) { return returnValue; }

            // Reached when a session is set or the lookup text is empty; with both null and empty,
            // this required rule produces the failure.
            returnValue = sessionRequiredValidationRule.Validate(RoutingSession, CultureInfo.CurrentCulture);
            
            return returnValue.IsValid ? base.Validate() : returnValue;
        }

        #endregion

        #region Test Observable Properties

        public long SessionEntityKey
        {
            // Reads through the current session object, so a session must be set; with none, the
            // access throws.
            get { return _session.EntityKey; }
            private set
            {
                // Writes into the session object itself, so any other holder of the same instance
                // sees the new key.
                _session.EntityKey = value;
                OnPropertyChanged("SessionEntityKey");
            }
        }

        /// <summary>
        /// Gets or sets the loaded dispatch session 
        /// </summary>
        public DailyRoutingSession RoutingSession
        {
            get { return _session; }
            set
            {
                _session = value;
                OnPropertyChanged("RoutingSession");
                // Sets the backing field directly, so no RoutingSessionLookupText change is
                // raised; the text becomes the session's ToString() or empty for null.
                _sessionLookupText = (value == null) ? string.Empty : value.ToString();
            }
        }

        public string RoutingSessionLookupText
        {
            get { return _sessionLookupText; }
            set
            {
                // Raises the change only when the text actually differs.
                if (_sessionLookupText != value)
                {
                    _sessionLookupText = value;
                    OnPropertyChanged("RoutingSessionLookupText");
                }
            }
        }

        #endregion     

        #region BaseEditableViewModel Overrides

        protected override void OnDispose()
        {
            base.OnDispose();
            _eventAggregator.GetEvent<RoutingSessionContextChangedEvent>().Unsubscribe(HandleRoutingSessionContextChangedEvent);
        }

        #endregion

        #region EventAggregator Event Handlers

        private void HandleRoutingSessionContextChangedEvent(RoutingSessionContextChangedEventPayload payload)
        {
            // Replacing the session through the setter also resets the lookup text to match it.
            RoutingSession = payload.RoutingSessionContext.Session;
        }
        #endregion
    }
}
