namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Foundation.Services;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
    using System;
    using System.Collections.ObjectModel;
    using System.Windows.Controls;

    /// <summary>
    /// Represents the <see cref="ServiceLocationSubstitution"></see> view model which is to be used
    /// within a <see cref="ServiceLocationSubstitutionDetailView"/>.
    /// </summary>
    public class ServiceLocationSubstitutionViewModel : EntityViewModel<ServiceLocationSubstitution>
    {
        #region Fields

        private SingleRegionContext _regionContext;
        private long _regionEntityKey;
        private string _sourceIdentifier;
        private string _sourceDescription;
        private string _destinationIdentifier;
        private string _destinationDescription;
        private string _associatedServiceLocationIdentifier;
        private string _associatedServiceLocationDescription;
        
        private IEntityDataService<ServiceLocation> _serviceLocationDataService;

        #endregion

        #region Constructor

        /// <summary>
        /// Intitializes a new instance of the <see cref="ServiceLocationSubstitutionViewModel"/> class.
        /// </summary>
        public ServiceLocationSubstitutionViewModel(SingleRegionContext regionContext, IEntityDataService<ServiceLocation> serviceLocationDataService)
        {
            _regionContext = regionContext;
            // The region key is read once, so the context must already hold one when this view
            // model is built. Every PrepareItem reuses this value.
            _regionEntityKey = _regionContext.RegionEntityKey.Value;
            _serviceLocationDataService = serviceLocationDataService;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the source identifier of the <see cref="ServiceLocationSubstitution"/> entity.
        /// </summary>
        public string SourceIdentifier
        {
            get
            {
                return _sourceIdentifier;
            }
            set
            {
                if (_sourceIdentifier != value)
                {
                    _sourceIdentifier = value;
                    OnPropertyChanged("SourceIdentifier");
                }
            }
        }

        /// <summary>
        /// Gets or sets the source description of the <see cref="ServiceLocationSubstitution"/> entity.
        /// </summary>
        public string SourceDescription
        {
            get
            {
                return _sourceDescription;
            }
            set
            {
                if (_sourceDescription != value)
                {
                    _sourceDescription = value;
                    OnPropertyChanged("SourceDescription");
                }
            }
        }

        /// <summary>
        /// Gets or sets the destination identifier of the <see cref="ServiceLocationSubstitution"/> entity.
        /// </summary>
        public string DestinationIdentifier
        {
            get
            {
                return _destinationIdentifier;
            }
            set
            {
                if (_destinationIdentifier != value)
                {
                    _destinationIdentifier = value;
                    OnPropertyChanged("DestinationIdentifier");
                }
            }
        }

        /// <summary>
        /// Gets or sets the destination description of the <see cref="ServiceLocationSubstitution"/> entity.
        /// </summary>
        public string DestinationDescription
        {
            get
            {
                return _destinationDescription;
            }
            set
            {
                if (_destinationDescription != value)
                {
                    _destinationDescription = value;
                    OnPropertyChanged("DestinationDescription");
                }
            }
        }

        /// <summary>
        /// Gets or sets the associated service location identifier of the <see cref="ServiceLocationSubstitution"/> entity.
        /// </summary>
        public string AssociatedServiceLocationIdentifier
        {
            get
            {
                return _associatedServiceLocationIdentifier;
            }
            set
            {
                if (_associatedServiceLocationIdentifier != value)
                {
                    _associatedServiceLocationIdentifier = value;
                    OnPropertyChanged("AssociatedServiceLocationIdentifier");
                }
            }
        }

        /// <summary>
        /// Gets or sets the associated service location description of the <see cref="ServiceLocationSubstitution"/> entity.
        /// </summary>
        public string AssociatedServiceLocationDescription
        {
            get
            {
                return _associatedServiceLocationDescription;
            }
            set
            {
                if (_associatedServiceLocationDescription != value)
                {
                    _associatedServiceLocationDescription = value;
                    OnPropertyChanged("AssociatedServiceLocationDescription");
                }
            }
        }

        /// <summary>
        /// Gets or sets the indication on whether to hide the destination identifier.
        /// </summary>
        public bool HideDestinationIdentifier { get; set; }

        /// <summary>
        /// Sets the location description through a server call based on the Identifier.
        /// </summary>
        public void SetLocationDescription(bool sourceDescription)
        {
            // The lookup matches the identifier exactly. A true argument uses SourceIdentifier and
            // false uses DestinationIdentifier. Only identifier and description are requested, in
            // one unpaged call.
            var retrievalOptions = new RetrievalOptions
            {
                PropertyInclusionMode = PropertyInclusionMode.Include,
                PropertyOptions = new ServiceLocationPropertyOptions
                {
                    Identifier = true,
                    Description = true
                },
                Paged = false,
                Type = typeof(ServiceLocation).Name,
                Expression = new EqualToExpression
                {
                    PropertyName = "Identifier",
                    Value = (sourceDescription == true) ? SourceIdentifier : DestinationIdentifier
                }
            };

            // The wait indicator covers the synchronous call. The using block ends it even if
            // Retrieve throws.
            using (new ApplicationWaitService())
            {
                var serviceLocations = _serviceLocationDataService.Retrieve(retrievalOptions, null);
                // A null or empty result clears the description to an empty string instead of
                // keeping the previous text. When several locations match, the first one is used.
                var locationDescription = "";
                if (serviceLocations?.Count > 0)
                {
                    locationDescription = serviceLocations[0].Description;
                }

                // Only the side that was looked up is updated. The other description is left
                // unchanged.
                if (sourceDescription)
                {
                    SourceDescription = locationDescription;
                }
                else
                {
                    DestinationDescription = locationDescription;
                }
            }
        }

        #endregion

        #region EntityViewModel Members


        public override void Populate(ServiceLocationSubstitution item, EntityEditState editState, Collection<ServiceLocationSubstitution> existingEntities)
        {
            // Existing entities are ignored here, and no uniqueness check is made for
            // substitutions.
            base.Populate(item, editState, null);

            // Locations
            if (editState == EntityEditState.Existing)
            { 
                SourceIdentifier = item.SourceServiceLocationIdentifier ?? string.Empty;
                SourceDescription = item.SourceServiceLocationDescription ?? string.Empty;
            }
            else
            {
                SourceIdentifier = string.Empty;
            }

            // Destination fields are always loaded. Null values become empty strings, so the
            // validators see empty text rather than null.
            DestinationIdentifier = item.DestinationServiceLocationIdentifier ?? string.Empty;
            DestinationDescription = item.DestinationServiceLocationDescription ?? string.Empty;

            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref ServiceLocationSubstitution item)
        {
            base.PrepareItem(ref item);

            // The region key always comes from the constructor's context and replaces any value
            // already on the item.
            item.RegionEntityKey = _regionEntityKey;
            item.DestinationServiceLocationIdentifier = DestinationIdentifier;
            item.DestinationServiceLocationDescription = DestinationDescription;
            item.SourceServiceLocationIdentifier = SourceIdentifier;
            // The destination fields are written even when HideDestinationIdentifier skips their
            // validation.
            item.SourceServiceLocationDescription = SourceDescription;

            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Performs any validation on the content of the item being viewed.
        /// </summary>
        /// <returns>A <see cref="ValidationResult"></see> detailing the result of the validation</returns>
        public override ValidationResult Validate()
        {
            // Checks run in order: source identifier, source description, the destination pair
            // unless hidden, then the base. The first failure is returned.
            ValidationResult result = ServiceLocationSubstitution.SourceServiceLocationIdentifierValidator.Validate(this.SourceIdentifier, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }
            
            result = ServiceLocationSubstitution.SourceServiceLocationDescriptionValidator.Validate(this.SourceDescription, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            // HideDestinationIdentifier is a plain property without change notification. It only
            // decides whether the destination pair is validated.
            if (!HideDestinationIdentifier)
            {
                result = ServiceLocationSubstitution.DestinationServiceLocationIdentifierValidator.Validate(this.DestinationIdentifier, System.Globalization.CultureInfo.CurrentUICulture);
                if (!result.IsValid)
                {
                    return result;
                }
                result = ServiceLocationSubstitution.DestinationServiceLocationDescriptionValidator.Validate(this.DestinationDescription, System.Globalization.CultureInfo.CurrentUICulture);
                if (!result.IsValid)
                {
                    return result;
                }
            }
            
            // Base validation runs only after every check in this class has passed.
            return base.Validate();
        }

        #region Events

        /// <summary>
        /// Indicates a request has been made to save the <see cref="ServiceLocationSubstitution"/>.
        /// </summary>
        public event Action<ServiceLocationSubstitution> RequestSaveEntity;

        /// <summary>
        /// Triggers the <see cref="RequestSaveEntity"></see> event.
        /// </summary>
        /// <param name="obj">The substitution to be saved</param>
        protected virtual void OnRequestSaveEntity(ServiceLocationSubstitution obj)
        {
            // The handler is copied to a local so an unsubscribe between the null check and the
            // call cannot cause a null reference.
            var handler = RequestSaveEntity;
            if (handler != null)
            {
                handler(obj);
            }
        }

        /// <summary>
        /// Indicates a request has been made to delete the <see cref="ServiceLocationSubstitution"/>.
        /// </summary>
        public event Action<ServiceLocationSubstitution> RequestDeleteEntity;

        /// <summary>
        /// Triggers the <see cref="RequestDeleteEntity"></see> event.
        /// </summary>
        /// <param name="obj">The substitution to be deleted</param>
        protected virtual void OnRequestDeleteEntity(ServiceLocationSubstitution obj)
        {
            // Same local copy as in OnRequestSaveEntity, for the delete event.
            var handler = RequestDeleteEntity;
            if (handler != null)
            {
                handler(obj);
            }
        }

        #endregion

        #endregion
    }
}
