/*
 * Backs a dialog that creates or updates a service location substitution, mapping a source
 * identifier to a destination identifier with a description for each, within one region. Choosing
 * a source or destination location copies its text into the matching identifier field, and the
 * four text fields are what the validators check and what gets saved. The save command validates
 * again, looks up an existing substitution by source identifier through the injected data service,
 * and then either creates a new record or updates the first match. The region key is captured once
 * at construction and stamped onto new records.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Controls;
    using System.Windows.Input;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Foundation.Commands;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
    using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Resources;

    public class SaveServiceLocationSubstitutionsViewModel : BaseDialogViewModel
    {
        private string _sourceIdentifier;

        private string _destinationIdentifier;

        private string _sourceDescription;

        private string _destinationDescription;

        private readonly IEntityDataService<ServiceLocationSubstitution> _serviceLocationSubstitutionDataService;

        private readonly SingleRegionContext _regionContext;

        /// <summary>
        /// Read from the region context at construction, so every record this dialog creates uses
        /// the region that was current when the dialog opened, even if the context changes later.
        /// </summary>
        private readonly long _regionEntityKey;

        /// <summary>
        /// Selection state only: saving reads the identifier and description strings, never these
        /// objects.
        /// </summary>
        private ServiceLocation _sourceServiceLocation;

        private ServiceLocation _destinationServiceLocation;

        public SaveServiceLocationSubstitutionsViewModel(ITitleViewModel titleInfo, IEntityDataService<ServiceLocationSubstitution> serviceLocationSubstitutionDataService, SingleRegionContext regionContext)
            : base(titleInfo)
        {
            _serviceLocationSubstitutionDataService = serviceLocationSubstitutionDataService;
            _regionContext = regionContext;

            // Reads the key eagerly through Value, so the region context must already have a key
            // when the dialog is built.
            _regionEntityKey = _regionContext.RegionEntityKey.Value;

            TitleInfo.Title = ProjectResources.ServiceLocationSubstitutionTitle;

            // Runs last in the constructor, after the data service and region key fields have been
            // set.
            InitializeCommands();
        }

        public String SourceIdentifier
        {
            get { return _sourceIdentifier; }
            set
            {
                if (_sourceIdentifier != value)
                {
                    _sourceIdentifier = value;
                    OnPropertyChanged("SourceIdentifier");
                }
            }
        }

        public String SourceDescription
        {
            get { return _sourceDescription; }
            set
            { 
                if(_sourceDescription != value)
                {
                    _sourceDescription = value;
                    OnPropertyChanged("SourceDescription");
                }
            }
        }

        public ServiceLocation SourceServiceLocation
        {
            get { return _sourceServiceLocation;}
            set 
            {
                if(_sourceServiceLocation != value)
                {
                    _sourceServiceLocation = value;
                    OnPropertyChanged("SourceServiceLocation");
                }
                // Runs whether or not the selection changed, so picking the same location again
                // still overwrites a hand-edited identifier; assigning null leaves the identifier
                // as it was.
                if (value != null)
                {
                    SourceIdentifier = value.ToString();
                }
            }
        }

        public String DestinationIdentifier
        {
            get { return _destinationIdentifier; }
            set
            {
                if (_destinationIdentifier != value)
                {
                    _destinationIdentifier = value;
                    OnPropertyChanged("DestinationIdentifier");
                }
            }
        }

        public String DestinationDescription
        {
            get { return _destinationDescription; }
            set
            {
                if (_destinationDescription != value)
                {
                    _destinationDescription = value;
                    OnPropertyChanged("DestinationDescription");
                }
            }
        }

        public ServiceLocation DestinationServiceLocation
        {
            get { return _destinationServiceLocation; }
            set
            {
                if (_destinationServiceLocation != value)
                {
                    _destinationServiceLocation = value;
                    OnPropertyChanged("DestinationServiceLocation");
                }
                if (value != null)
                {
                    // Same rule as the source setter: a non-null location replaces the typed
                    // destination identifier with its text form.
                    DestinationIdentifier = value.ToString();
                }
            }
        }

        /// <summary>
        /// Checks fields in a fixed order and returns the first failure: source identifier, source
        /// description, destination identifier, destination description, then the base dialog
        /// rules. With a blank source identifier, the message shown is the source identifier's,
        /// even if other fields are also invalid.
        /// </summary>
        public override ValidationResult Validate()
        {
            ValidationResult result = ServiceLocationSubstitution.SourceServiceLocationIdentifierValidator.Validate(SourceIdentifier, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }
            result = ServiceLocationSubstitution.SourceServiceLocationDescriptionValidator.Validate(SourceDescription, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }
            result = ServiceLocationSubstitution.DestinationServiceLocationIdentifierValidator.Validate(DestinationIdentifier, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }
            result = ServiceLocationSubstitution.DestinationServiceLocationDescriptionValidator.Validate(DestinationDescription, CultureInfo.CurrentUICulture);
            return result.IsValid ? base.Validate() : result;
        }

        #region Commands
        public ICommand SaveCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        private void InitializeCommands()
        {
            // Only the save command is built here; enabling it depends on the base IsValid state.
            SaveCommand = new DelegateCommandEx<object>(SaveCommandExecute, SaveCommandCanExecute);
        }

        private bool SaveCommandCanExecute(object view)
        {
            return IsValid;
        }

        private void SaveCommandExecute(object view)
        {
            // Validates again at execution time because the can-execute check may not have been
            // re-queried after the last edit.
            if(!Validate().IsValid)
            {
                return;
            }

            bool success = false;

            ServiceLocationSubstitution newServiceLocationSubstitution;

            newServiceLocationSubstitution = new ServiceLocationSubstitution()
            {
                DestinationServiceLocationIdentifier = DestinationIdentifier,
                SourceServiceLocationIdentifier = SourceIdentifier,
                SourceServiceLocationDescription = SourceDescription,
                DestinationServiceLocationDescription = DestinationDescription
            };

            newServiceLocationSubstitution.RegionEntityKey = _regionEntityKey;

            // Fetches the full records, without paging, whose source identifier equals the entered
            // one; the filter compares only that identifier.
            var options = new RetrievalOptions
            {
                PropertyInclusionMode = PropertyInclusionMode.All,
                Paged = false,
                Type = typeof(ServiceLocationSubstitution).Name,
                Expression = new EqualToExpression
                {
                    PropertyName = "SourceServiceLocationIdentifier",
                    Value = SourceIdentifier
                }
            };

            List<ServiceLocationSubstitution> result = _serviceLocationSubstitutionDataService.Retrieve(options, null);

            // No match means a new mapping. The new record is added to the empty result list so
            // that Create receives a list, and it is flagged for creation.
            if (result.Count == 0)
            {
                result.Add(new ServiceLocationSubstitution()
                {
                    DestinationServiceLocationIdentifier = DestinationIdentifier,
                    SourceServiceLocationIdentifier = SourceIdentifier,
                    DestinationServiceLocationDescription = DestinationDescription,
                    SourceServiceLocationDescription = SourceDescription,
                    RegionEntityKey = _regionEntityKey,
                    Action = ActionType.CREATE
                });

                success = _serviceLocationSubstitutionDataService.Create(result);
            }
            else
            {
                // For an existing match only the first record changes. For example, if source A
                // already maps to B, saving A with destination C rewrites that record to map A to
                // C and replaces both descriptions. The source identifier is left alone because it
                // already equals the entered value.
                result[0].DestinationServiceLocationIdentifier = DestinationIdentifier;
                result[0].SourceServiceLocationDescription = SourceDescription;
                result[0].DestinationServiceLocationDescription = DestinationDescription;
                success = _serviceLocationSubstitutionDataService.Update(result);
            }

            // Clear entry
            if (success)
            {
                // Only the source identifier is cleared after a successful save, so the
                // destination and description fields keep their values for the next entry.
                SourceIdentifier = String.Empty;
            }
            else
            {
                // On failure the fields keep their values and the caption is shown through the
                // dialog's validation text.
                ValidationInfoString = ProjectResources.ErrorOccuredSavingServiceLocationSubstitutionCaption;
            }
        }
        #endregion
    }
}
