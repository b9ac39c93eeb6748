/*
 * Backs the general options page: it loads the display culture, grid scale factor, alert text
 * colour flag and per-entity display settings for related entities, lets the user edit them, and
 * writes them back. Populate must run before the tri-state properties or the advanced-options
 * command are used, because it builds the _relatedEntityDisplaySettings list they all work on. The
 * two tri-state properties AllEntitiesShowDescription and AllEntitiesShowID summarise that list,
 * and when set to true or false they rewrite every entry. UpdateDisplaySettingsFromChildren goes
 * the other way, rebuilding the summaries after the list changes. Save copies the edited values
 * into the shared settings objects, serialises the culture preferences, publishes
 * GeneralOptionsChangedEvent and switches the current thread's cultures.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Persistence;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Modules.Options.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Options.Views;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Modules.Options.ViewModels
{
    public class GeneralOptionsViewModel : EditableViewModel, IOptionsChildViewModel
    {
        #region Declarations

        /// <summary>
        /// Holds the culture chosen on the page. It is assigned through the CultureInfo property,
        /// so a real change also sets RequiresLogout.
        /// </summary>
        private CultureInfo _currentCultureInfo;
        private readonly IUnityContainer _container;
        private readonly GeneralOptionsSettings _generalOptionsSettings;
        private readonly IEventAggregator _eventAggregator;
        private readonly IClientConfigurationDataService _clientConfigurationDataService;
        /// <summary>
        /// Saved together with the culture preferences. Populate overwrites it with the stored
        /// value after assigning CultureInfo, so it stays true only if the culture was already
        /// user-chosen or the user changes it later.
        /// </summary>
        private bool _cultureSetByUser;
        /// <summary>
        /// Holds one entry per entity type found by Populate, each with its saved display type
        /// where one exists. It is replaced as a whole when the advanced dialog hands it back by
        /// ref.
        /// </summary>
        private List<RelatedEntityDisplaySetting> _relatedEntityDisplaySettings;
        /// <summary>
        /// Null means the entries disagree on whether a description is shown; true or false means
        /// they all agree.
        /// </summary>
        private bool? _allEntitiesShowDescription;
        private bool? _allEntitiesShowID;
        /// <summary>
        /// Shared persisted settings object; Save points its Settings property at the edited list.
        /// </summary>
        private readonly RelatedEntityDisplaySettings _relatedEntitySettings;
        private double _gridScaleFactor;
        private bool _displayAlertTextColor;

        #endregion

        #region Constructors and Destructors

        public GeneralOptionsViewModel(IUnityContainer container, CorePersistableSettings coreSettings, IEventAggregator eventAggregator, IClientConfigurationDataService clientConfigurationDataService)
        {
            _container = container;
            _generalOptionsSettings = coreSettings.GeneralOptionsSettings;

            _eventAggregator = eventAggregator;
            _clientConfigurationDataService = clientConfigurationDataService;

            _relatedEntitySettings = coreSettings.RelatedEntityDisplaySettings;

            OpenAdvancedDisplayOptionsCommand = new DelegateCommandEx(OpenAdvancedDisplayOptionsExecute, false);
        }

        #endregion

        #region Public Properties

        public CultureInfo CultureInfo
        {
            get
            {
                return _currentCultureInfo; 
            }
            set
            {
                // Only a real change flags a logout and marks the culture as user-chosen;
                // assigning the same culture does nothing.
                if (CultureInfo != value)
                {
                    _currentCultureInfo = value;
                    RequiresLogout = true;
                    _cultureSetByUser = true;
                    OnPropertyChanged("CultureInfo");
                }
            }
        }

        public double GridScaleFactor
        {
            get { return _gridScaleFactor; }
            set
            {
                if (_gridScaleFactor != value)
                {
                    _gridScaleFactor = value;
                    OnPropertyChanged("GridScaleFactor");
                }
            }
        }

        public bool DisplayAlertTextColor
        {
            get { return _displayAlertTextColor; }
            set
            {
                if (_displayAlertTextColor != value)
                {
                    _displayAlertTextColor = value;
                    OnPropertyChanged("DisplayAlertTextColor");
                }
            }
        }

        /// <summary>
        /// Setting true or false applies to every entry. False forces IdentifierOnly. True keeps
        /// DescriptionOnly entries and turns the rest into IdentifierAndDescription. Setting null
        /// leaves the entries as they are and only reports that advanced options are in effect.
        /// </summary>
        public bool? AllEntitiesShowDescription
        {
            get { return _allEntitiesShowDescription; }
            set
            {
                if (_allEntitiesShowDescription != value)
                {
                    _allEntitiesShowDescription = value;
                    OnPropertyChanged("AllEntitiesShowDescription");
                    OnPropertyChanged("AdvancedOptionsInEffect");
                    if (_allEntitiesShowDescription != null)
                    {
                        foreach (RelatedEntityDisplaySetting setting in _relatedEntityDisplaySettings)
                        {
                            if (AllEntitiesShowDescription.Value == false)
                                setting.DisplayType = RelatedEntityDisplayType.IdentifierOnly;
                            else if (setting.DisplayType == RelatedEntityDisplayType.DescriptionOnly)
                                setting.DisplayType = RelatedEntityDisplayType.DescriptionOnly;
                            else
                                setting.DisplayType = RelatedEntityDisplayType.IdentifierAndDescription;
                        }

                        // An entry must show at least one of the two values, so hiding
                        // descriptions also sets AllEntitiesShowID to true. That setter then
                        // leaves the entries, all now IdentifierOnly, unchanged.
                        if (_allEntitiesShowDescription.Value == false)
                            AllEntitiesShowID = true;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors AllEntitiesShowDescription. False forces DescriptionOnly. True keeps
        /// IdentifierOnly entries and turns the rest into IdentifierAndDescription.
        /// </summary>
        public bool? AllEntitiesShowID
        {
            get { return _allEntitiesShowID; }
            set
            {
                if (_allEntitiesShowID != value)
                {
                    _allEntitiesShowID = value;
                    OnPropertyChanged("AllEntitiesShowID");
                    OnPropertyChanged("AdvancedOptionsInEffect");
                    if (_allEntitiesShowID != null)
                    {
                        foreach (RelatedEntityDisplaySetting setting in _relatedEntityDisplaySettings)
                        {
                            if (_allEntitiesShowID.Value == false)
                                setting.DisplayType = RelatedEntityDisplayType.DescriptionOnly;
                            else if (setting.DisplayType == RelatedEntityDisplayType.IdentifierOnly)
                                setting.DisplayType = RelatedEntityDisplayType.IdentifierOnly;
                            else
                                setting.DisplayType = RelatedEntityDisplayType.IdentifierAndDescription;
                        }

                        // Hiding identifiers sets AllEntitiesShowDescription to true. That setter
                        // keeps the DescriptionOnly entries and does not call back here because
                        // its new value is true, so the two setters cannot loop.
                        if (_allEntitiesShowID == false)
                            AllEntitiesShowDescription = true;
                    }
                }
            }
        }

        /// <summary>
        /// True when either summary is null, which happens when entries in the list differ in what
        /// they show.
        /// </summary>
        public bool AdvancedOptionsInEffect
        {
            get
            {
                return !AllEntitiesShowDescription.HasValue ||
                    !AllEntitiesShowID.HasValue;
            }
        }

        public ICommand OpenAdvancedDisplayOptionsCommand { get; set; }

        /// <summary>
        /// Opens the per-entity editor on the current list. When PrepareItem returns true, the list
        /// it may have replaced through the ref argument is summarised again into the two tri-state
        /// properties.
        /// </summary>
        private void OpenAdvancedDisplayOptionsExecute()
        {
            var editArea = _container.Resolve<RelatedEntityDisplayOptionsEditView>();
            editArea.ViewModel = _container.Resolve<RelatedEntityDisplayOptionsViewModel>();
            editArea.ViewModel.Populate(_relatedEntityDisplaySettings);
            RegionTool.AddView(editArea);
            if (editArea.ViewModel.PrepareItem(ref _relatedEntityDisplaySettings))
            {
                OnPropertyChanged("AdvancedOptionsInEffect");
                UpdateDisplaySettingsFromChildren();
            }
        }

        /// <summary>
        /// Recomputes both summaries from the entries. For [IdentifierOnly,
        /// IdentifierAndDescription], every entry shows an ID, so AllEntitiesShowID becomes true.
        /// The first entry hides its description and the second shows it, so
        /// AllEntitiesShowDescription becomes null. Agreeing values go through the setters, which
        /// leave such entries unchanged. An empty list leaves both properties as they were.
        /// </summary>
        private void UpdateDisplaySettingsFromChildren()
        {
            if (_relatedEntityDisplaySettings.Count > 0)
            {
                var firstID = _relatedEntityDisplaySettings[0].DisplayType !=
                    RelatedEntityDisplayType.DescriptionOnly;
                
                if (_relatedEntityDisplaySettings.All(
                    (v) => (v.DisplayType != RelatedEntityDisplayType.DescriptionOnly) == firstID))
                    AllEntitiesShowID = firstID;
                else
                    AllEntitiesShowID = null;

                var firstDescription = _relatedEntityDisplaySettings[0].DisplayType !=
                    RelatedEntityDisplayType.IdentifierOnly;
                
                if (_relatedEntityDisplaySettings.All(
                    (v) => (v.DisplayType != RelatedEntityDisplayType.IdentifierOnly) == firstDescription))
                    AllEntitiesShowDescription = firstDescription;
                else
                    AllEntitiesShowDescription = null;

            }

        }

        /// <summary>
        /// Fills the ILocalizedCultures instance through AddIfUnique with the cultures from
        /// ICultureDataService, skipping null entries and the one named "it". It returns the first
        /// culture whose Name equals the stored preference name, or null when none matches.
        /// </summary>
        private CultureInfo FindCultureInfo(CulturePreferences culturePreferences)
        {
            var cultures = ServiceLocator.Current.GetInstance<ILocalizedCultures>();
            var dataService = ServiceLocator.Current.GetInstance<ICultureDataService>();
            var localizedCultures = dataService.RetrieveLocalizedCultures();
            foreach (var culture in localizedCultures)
            {
                if (culture == null || culture.Name == "it")
                    continue;
                cultures.AddIfUnique(culture);
            }
            return cultures.FirstOrDefault(c => c.Name == culturePreferences.CultureInfo);
        }

        public bool RequiresLogout { get; private set; }

        /// <summary>
        /// Populate the view
        /// </summary>
        public void Populate()
        {
            var cultureInfo = new CulturePreferences(_clientConfigurationDataService);
            cultureInfo = _clientConfigurationDataService.Restore(cultureInfo) as CulturePreferences;
            // Falls back to the thread's current culture when the stored name matches no known
            // culture. This assignment goes through the setter, which sets RequiresLogout and
            // _cultureSetByUser; both are reset further down.
            CultureInfo = FindCultureInfo(cultureInfo) ?? Thread.CurrentThread.CurrentCulture;

            GridScaleFactor = _generalOptionsSettings.GridScaleFactor;
            DisplayAlertTextColor = _generalOptionsSettings.DisplayAlertTextColor;

            // Must follow the CultureInfo assignment, because the setter would otherwise leave
            // this flag true.
            _cultureSetByUser = cultureInfo.CultureSetByUser;

            // Entity types are discovered by reflection over the loaded assembly whose full name
            // contains the core library name.
            Assembly coreAssembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.FullName.Contains("Fenrario.Apex.Client.Common.Core"));

            _relatedEntityDisplaySettings = new List<RelatedEntityDisplaySetting>();

            // Only non-interface types that implement IStandardDescribableEntity and whose
            // attributes request related-entity display settings get an entry.
            foreach (var type in coreAssembly.GetTypes())
            {
                if (!type.IsInterface)
                {
                    if (typeof(IStandardDescribableEntity).IsAssignableFrom(type))
                    {
                        EntityTypeAttributes entityTypeAttributes = EntityTypeAttributes.GetEntityTypeAttributes(type);
                        if (entityTypeAttributes.HasRelatedEntityDisplaySettings)
                        {
                            // A saved setting is matched by the type's full name. When one is
                            // found, its DisplayType is copied onto the new entry; otherwise
                            // DisplayType keeps the value a new RelatedEntityDisplaySetting starts
                            // with.
                            RelatedEntityDisplaySetting setting = _relatedEntitySettings.Settings.FirstOrDefault(s => string.Compare(s.EntityType, type.ToString()) == 0);

                            var setting1 = new RelatedEntityDisplaySetting
                            {
                                EntityType = type.ToString(),
                                RelatedEntityName = entityTypeAttributes.TitleSingular
                            };

                            // ServicePattern subclasses are named "<ServicePattern title> - <type
                            // title>" so they can be told apart in the list.
                            if (type.IsSubclassOf(typeof(ServicePattern)))
                                setting1.RelatedEntityName = ServicePattern.EntityTypeAttributes.TitleSingular + " - " + entityTypeAttributes.TitleSingular;

                            if (setting != null)
                                setting1.DisplayType = setting.DisplayType;

                            _relatedEntityDisplaySettings.Add(setting1);
                        }
                    }
                }
            }

            // Derives the tri-state summaries from the freshly built list, then clears the flags
            // that the assignments above may have raised.
            UpdateDisplaySettingsFromChildren();
            RequiresLogout = false;
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Save the view
        /// </summary>
        public void Save()
        {
            // The settings object takes the edited list itself, not a copy of it.
            _relatedEntitySettings.Settings = _relatedEntityDisplaySettings;
            _generalOptionsSettings.GridScaleFactor = _gridScaleFactor;
            _generalOptionsSettings.DisplayAlertTextColor = _displayAlertTextColor;



            // A culture that is not installed is saved with RequiresUpdate set.
            var localizedCultures = _container.Resolve<ILocalizedCultures>().IsCultureInstalled(CultureInfo);
            var culturePreferences = new CulturePreferences(_clientConfigurationDataService)
                {
                    CultureInfo = CultureInfo.Name,
                    CultureSetByUser = _cultureSetByUser,
                    RequiresUpdate = !localizedCultures
                };

            culturePreferences.Serialize();

            // Publish to event aggregator
            _eventAggregator.GetEvent<GeneralOptionsChangedEvent>().Publish(_generalOptionsSettings);

            // The thread cultures are rebuilt from the culture name, and they change only after
            // the event has been published.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(CultureInfo.Name);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(CultureInfo.Name);
        }

        #endregion
    }

    
}
