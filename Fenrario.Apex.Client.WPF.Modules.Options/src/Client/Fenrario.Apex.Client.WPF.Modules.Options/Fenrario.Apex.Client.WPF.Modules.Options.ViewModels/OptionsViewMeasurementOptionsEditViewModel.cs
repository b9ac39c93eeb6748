/*
 * Edits the measurement options held in the current user's settings from within the options
 * screen. Populate loads the session user's settings into _settings, or builds defaults from the
 * region context when the user has none. Save writes back into that same object and sends it to
 * the server, so Populate must run before Save.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Options.ViewModels
{
    #region

    using System;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services;
    using Microsoft.Practices.Prism.Events;
    using Microsoft.Practices.Unity;
    using Resources;
    using Fenrario.Apex.Client.WPF.Modules.Options.Interfaces;

    #endregion

    public class OptionsViewMeasurementOptionsEditViewModel : UserMeasurementOptionsEditViewModel, IOptionsChildViewModel
    {
        private IUnityContainer _container;
        UserSettings _settings;
        public OptionsViewMeasurementOptionsEditViewModel(IUnityContainer container)
        {
            _container = container;
        }

        /// <summary>
        /// Fixed at false: Save applies the change by republishing the region context instead.
        /// </summary>
        public bool RequiresLogout
        {
            get
            {
                return false;
            }
        }

        public void Populate()
        {
            var settings = _container.Resolve<UserSession>().User.Settings;

            if (settings == null)
            {
                // With no stored settings, defaults come from the current business unit's
                // measurement options when they exist, otherwise from
                // SingleRegionContext.CurrentMeasurementOptions. Override starts off because these
                // are region values, not the user's own.
                settings = new UserSettings();
                var options = SingleRegionContext.CurrentMeasurementOptions;
                if(SingleRegionContext.Current?.BusinessUnit?.MeasurementOptions != null)
                {
                    options = SingleRegionContext.Current.BusinessUnit.MeasurementOptions;
                }
                settings.MeasurementOptions = options;
                OverrideMeasurementOptions = false;
            }

            _settings = settings;

            Populate(settings);
        
            // Loading values is not an edit, so the dirty flag is reset after the base Populate.
            HasUnsavedChanges = false;
        }

        public void Save()
        {
            
            if (MeasurementOptionsChanged)
            {
                // Storing null when override is off leaves the user with no saved copy of their
                // own options.
                _settings.MeasurementOptions = OverrideMeasurementOptions ? MeasurementOptions : null;
                var session = _container.Resolve<UserSession>();

                // Save the settings

                var routingService = _container.Resolve<IRoutingService>();
                // The request is tied to the session by its Guid, taken from the same UserSession
                // that supplied the settings in Populate.
                var sessionHeader = new SessionHeader() { SessionGuid = session.Guid };
                var updateParams = new UpdateUserSettingsParameters()
                {
                    UserSettings = _settings
                };

                var request = new UpdateUserSettingsRequest(sessionHeader, updateParams);
                routingService.UpdateUserSettings(request);

                var userMessageService = _container.Resolve<IUserMessageService>();
                userMessageService.ShowMessage(ProjectResources.MeasurementOptionsChangedCaption, ProjectResources.MeasurementOptionsChangedTitle);

                var eventAggregator = _container.Resolve<IEventAggregator>();
                // The current region context is republished with MakeDefault false so that
                // subscribers of BusinessUnitContextChangedEvent can react to the changed options.
                eventAggregator.GetEvent<BusinessUnitContextChangedEvent>().Publish(
                    new RegionContextChangedEventPayload()
                    {
                        RegionContext = SingleRegionContext.Current,
                        MakeDefault = false
                    });


            }
        }        
    }
}
