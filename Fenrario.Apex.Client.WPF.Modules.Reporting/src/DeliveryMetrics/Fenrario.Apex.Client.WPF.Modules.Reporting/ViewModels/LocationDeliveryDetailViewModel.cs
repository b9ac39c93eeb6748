/*
 * View model for a report's parameter panel that adds an actual-data flag and an optional service
 * location to the date-range parameters handled by its base class. GetReportParameters writes both
 * values under fixed option ids, and Populate reads them back by the same ids. Populate turns the
 * stored location key back into an entity through the injected data service.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using System;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    public class LocationDeliveryDetailViewModel : DateRangeViewModel
    {
        /// <summary>
        /// Both GetReportParameters and Populate look values up by these ids, so each id must match
        /// in both.
        /// </summary>
        private static readonly string _optionIdUseActualData = "Option_UseActualData";
        private static readonly string _optionIdServiceLocation = "Option_Location";

        private bool _useActualData;
        private ServiceLocation _serviceLocation;
        private string _serviceLocationLookupText;
        private readonly IEntityDataService<ServiceLocation> _serviceLocationDataService;

        public LocationDeliveryDetailViewModel(ICustomLogger logger, ReportParameterDefinition[] parameterDefinitions, Report report, IEntityDataService<ServiceLocation> serviceLocationDataService)
            : base(logger, report, parameterDefinitions)
        {
            _serviceLocationDataService = serviceLocationDataService;
            // New instances default to actual data until Populate overwrites the flag.
            UseActualData = true;
        }

        public ServiceLocation ServiceLocation
        {
            get { return _serviceLocation; }
            set
            {
                _serviceLocation = value;
                OnPropertyChanged("ServiceLocation");
            }
        }

        public string ServiceLocationLookupText
        {
            get { return _serviceLocationLookupText; }
            set
            {
                // Skips the notification when the text is unchanged, unlike the other setters,
                // which always raise it.
                if (_serviceLocationLookupText != value)
                {
                    _serviceLocationLookupText = value;
                    OnPropertyChanged("ServiceLocationLookupText");
                }
            }
        }

        public bool UseActualData
        {
            get { return _useActualData; }
            set { _useActualData = value; OnPropertyChanged("UseActualData"); }
        }

        public override void GetReportParameters()
        {
            base.GetReportParameters();
            UpdateReportParameter(_optionIdUseActualData, UseActualData);

            // Stays null when no location is selected. Populate then maps a null key back to a
            // null ServiceLocation.
            long? serviceLocationKey = null;
            if (ServiceLocation != null)
            {
                serviceLocationKey = ServiceLocation.EntityKey;
            }
            UpdateReportParameter(_optionIdServiceLocation, serviceLocationKey);
        }

        public override void Populate(Report report)
        {
            // Only the base population depends on IsActive. The option values below are read
            // either way.
            if (IsActive)
            {
                base.Populate(report);
            }

            // Convert.ToBoolean returns false for null, so a missing flag reads as false.
            UseActualData = Convert.ToBoolean(GetParameterValue(_optionIdUseActualData));
            object serviceLocationKey = GetParameterValue(_optionIdServiceLocation);
            // Convert.ToInt64 accepts any numeric type for the stored key. For example, an int 42
            // becomes 42L before the lookup.
            ServiceLocation = serviceLocationKey != null ? _serviceLocationDataService.RetrieveEntityByKey(Convert.ToInt64(serviceLocationKey)) : null;
            ReportFormat = report.ExecuteParameters.OutputFormat;
        }
    }
}
