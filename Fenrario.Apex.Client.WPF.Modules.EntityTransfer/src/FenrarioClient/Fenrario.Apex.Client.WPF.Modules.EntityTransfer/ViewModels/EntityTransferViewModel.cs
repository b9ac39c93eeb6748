using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using CoreResources = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Persistence;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Resources;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels
{
    /// <summary>
    /// Represents the base view model of entity transfer.
    /// </summary>
    public abstract class EntityTransferViewModel : BaseViewModel
    {
        #region fields

        private readonly ICustomLogger _logger;

        private TransferTemplateSet _selectedEntityTransferTemplateSet;
        private string _selectedEntityTransferTemplateSetLookupText;

        private string _filePathOverride;

        private bool _isProcessing;

        private string _statusHeader;
        private string _statusDetail;

        #endregion fields

        #region abstract methods

        /// <summary>
        /// Gets the transfer template for the entity infos name from the selected template set.
        /// </summary>
        /// <param name="entityInfosName"></param>
        /// <returns></returns>
        protected abstract EntityTransferTemplate GetTransferTemplateFromSelectedSet(string entityInfosName);

        #endregion abstract methods

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="EntityTransferViewModel"/> class.
        /// </summary>
        /// <param name="container"></param>
        /// <param name="userMessageService"></param>
        /// <param name="statusService"></param>
        /// <param name="progressBarViewModel"></param>
        /// <param name="logger"></param>
        /// <param name="entityTransferSettings"></param>
        /// <param name="eventAggregator"></param>
        protected EntityTransferViewModel(IUnityContainer container,
                                          IUserMessageService userMessageService,
                                          IApplicationStatusService statusService,
                                          IProgressBarViewModel progressBarViewModel,
                                          ICustomLogger logger,
                                          EntityTransferPersistableSettings entityTransferSettings,
                                          EventAggregator eventAggregator)
        {
            Container = container;
            UserMessageService = userMessageService;
            EventAggregator = eventAggregator;
            StatusService = statusService;
            ProgressBarViewModel = progressBarViewModel;
            // Progress is reported on a 0-to-1 scale.
            ProgressBarViewModel.ProgressMinimum = 0;
            ProgressBarViewModel.ProgressMaximum = 1;

            // Set the logger
            _logger = logger;
            // The runtime type is used so log entries carry the concrete derived view model's
            // name, not this base class.
            _logger.SetLoggerName(this.GetType());

            // Add Subscriptions
            EventAggregator.GetEvent<EntityTransferTemplateSetChangedEvent>().Subscribe(HandleTemplateSetChange);
            EventAggregator.GetEvent<EntitiesUpdatedEvent<TransferTemplateSet>>().Subscribe(HandleTemplateSetsUpdated);

            // Set commands
            EditTemplateCommand = new DelegateCommandEx<Type>(EditTemplateCommandExecute,
                                                EditTemplateCommandCanExecute,
                                                false);

            // The same settings object is kept, so per-region selections written through
            // SelectedEntityTransferTemplateSetEntityKey go into the persisted settings.
            EntityImportViewSettings = entityTransferSettings.EntityImportViewSettings;
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Gets or sets the progress bar view model.
        /// </summary>
        public IProgressBarViewModel ProgressBarViewModel { get; private set; }

        /// <summary>
        /// Gets or sets the selected entity transfer template set.
        /// </summary>
        public TransferTemplateSet SelectedEntityTransferTemplateSet
        {
            get
            {
                return _selectedEntityTransferTemplateSet;
            }
            set
            {
                // Update before publishing. This instance also receives its own
                // EntityTransferTemplateSetChangedEvent, and HandleTemplateSetChange ignores it
                // only because the selection already equals the value, so there is no re-entry or
                // loop.
                if (_selectedEntityTransferTemplateSet != value)
                {
                    UpdateSelectedEntityTransferTemplateSet(value);
                    EventAggregator.GetEvent<EntityTransferTemplateSetChangedEvent>().Publish(value);
                }

                // The lookup text is written to the field without raising OnPropertyChanged. A
                // null value leaves the old text in place, so clearing the selection with text
                // still present makes Validate report an invalid entry rather than "none
                // selected".
                if (value != null)
                {
                    _selectedEntityTransferTemplateSetLookupText = value.ToString();
                }
            }
        }

        /// <summary>
        /// Gets or sets the file path of the import file.
        /// </summary>
        public string FilePathOverride
        {
            get
            {
                return _filePathOverride;
            }
            set
            {
                if (_filePathOverride != value)
                {
                    _filePathOverride = value;
                    OnPropertyChanged("FilePathOverride");
                }
            }
        }

        /// <summary>
        /// Gets or sets the lookup edit search value.
        /// </summary>
        public string SelectedEntityTransferTemplateSetLookupText
        {
            get
            {
                return _selectedEntityTransferTemplateSetLookupText;
            }
            set
            {
                if (_selectedEntityTransferTemplateSetLookupText != value)
                {
                    _selectedEntityTransferTemplateSetLookupText = value;
                    OnPropertyChanged("SelectedEntityTransferTemplateSetLookupText");
                }
            }
        }

        /// <summary>
        /// Gets a value clarifying whether the view model is in a processing state.
        /// </summary>
        public virtual bool IsProcessing
        {
            get
            {
                return _isProcessing;
            }
            set
            {
                if (IsProcessing != value)
                {
                    _isProcessing = value;
                    OnPropertyChanged("IsProcessing");
                }
            }
        }

        /// <summary>
        /// Gets or sets the status header.
        /// </summary>
        public string StatusHeader
        {
            get
            {
                return _statusHeader;
            }
            set
            {
                if (StatusHeader != value)
                {
                    _statusHeader = value;
                    OnPropertyChanged("StatusHeader");
                }
            }
        }

        /// <summary>
        /// Gets or sets the status detail.
        /// </summary>
        public string StatusDetail
        {
            get
            {
                return _statusDetail;
            }
            set
            {
                if (StatusDetail != value)
                {
                    _statusDetail = value;
                    OnPropertyChanged("StatusDetail");
                }
            }
        }

        /// <summary>
        /// Gets the error string from the Validate method.
        /// </summary>
        public string ValidationErrorString
        {
            get
            {
                // The value is recomputed from Validate on every read and is null when the view is
                // valid.
                var result = Validate();
                return result.IsValid ? null : result.ErrorContent.ToString();
            }
        }

        /// <summary>
        /// Gets the edit template command.
        /// </summary>
        public ICommand EditTemplateCommand { get; set; }

        #endregion  

        #region event listeners

        /// <summary>
        /// Handles template sets updated event.
        /// </summary>
        /// <param name="templateSets"></param>
        private void HandleTemplateSetsUpdated(List<TransferTemplateSet> templateSets)
        {
            if (SelectedEntityTransferTemplateSet != null)
            {
                // The match is by EntityKey rather than by reference, because the updated list
                // carries new instances. Calling UpdateSelectedEntityTransferTemplateSet directly
                // swaps in the refreshed instance without publishing a change event. If there is
                // no match, the current selection is kept.
                var match = templateSets.Find(c => c.EntityKey == SelectedEntityTransferTemplateSet.EntityKey);
                if (match != null)
                {
                    UpdateSelectedEntityTransferTemplateSet(match);
                }
            }
        }

        /// <summary>
        /// Handles template set change event.
        /// </summary>
        /// <param name="newTemplateSet"></param>
        private void HandleTemplateSetChange(TransferTemplateSet newTemplateSet)
        {
            // Another view model published a new selection. The inequality check stops the
            // publisher's own echo from being applied twice.
            if (SelectedEntityTransferTemplateSet != newTemplateSet)
            {
                UpdateSelectedEntityTransferTemplateSet(newTemplateSet);
            }
        }

        #endregion event listeners

        #region protected properties

        /// <summary>
        /// Gets the container.
        /// </summary>
        protected IUnityContainer Container { get; private set; }

        /// <summary>
        /// Gets the user message service.
        /// </summary>
        protected IUserMessageService UserMessageService { get; private set; }

        /// <summary>
        /// Gets the event aggregator.
        /// </summary>
        protected EventAggregator EventAggregator { get; private set; }

        /// <summary>
        /// Gets the status service.
        /// </summary>
        protected IApplicationStatusService StatusService { get; private set; }

        /// <summary>
        /// Gets the custom logger.
        /// </summary>
        protected ICustomLogger CustomLogger
        {
            get { return _logger; }
        }

        /// <summary>
        /// Gets the entity import view settings.
        /// </summary>
        protected EntityImportViewSettings EntityImportViewSettings { get; private set; }

        #endregion protected properties

        #region protected syntax

        /// <summary>
        /// Gets or sets the currently selected entity transfer template set along with its names.
        /// </summary>
        protected long? SelectedEntityTransferTemplateSetEntityKey
        {
            get
            {
                // The selected set key is stored per region. Without a current region key, the
                // getter returns null and the setter does nothing.
                if (SingleRegionContext.Current.RegionEntityKey.HasValue &&
                    EntityImportViewSettings.SelectedEntityTransferTemplateSetEntityKeys.ContainsKey(SingleRegionContext.Current.RegionEntityKey.Value))
                {
                    return EntityImportViewSettings.SelectedEntityTransferTemplateSetEntityKeys[SingleRegionContext.Current.RegionEntityKey.Value];
                }
                return null;
            }
            set
            {
                if (SingleRegionContext.Current.RegionEntityKey.HasValue)
                {
                    // A null value is stored as an entry for the region rather than removing the
                    // key, so the getter returns null either way.
                    EntityImportViewSettings.SelectedEntityTransferTemplateSetEntityKeys[SingleRegionContext.Current.RegionEntityKey.Value] = value;
                }
            }
        }

        protected EntityTransferTemplate Template { get; set; }

        #endregion protected syntax

        #region protected methods

        /// <summary>
        /// Launches the Mapping Dialog for import ColumnFields.
        /// </summary>
        protected virtual void InvokeEntityTransferTemplateEditor(string entityInfosName)
        {
            var view = Container.Resolve<EntityTransferTemplateEditorView>();
            // Find returns null when no transferable entity info has this name. The null is passed
            // on to Populate unchanged.
            var transferableEntityInfo =
                EntityTransferTemplate.TransferableEntityInfos.Find(tei => tei.Name == entityInfosName);

            view.ViewModel.Populate(SelectedEntityTransferTemplateSet,
                GetTransferTemplateFromSelectedSet(entityInfosName), transferableEntityInfo);

            RegionTool.AddView(view);
        }

        /// <summary>
        /// Updates the selected entity transfer template set.
        /// </summary>
        protected virtual void UpdateSelectedEntityTransferTemplateSet(TransferTemplateSet newTemplateSet)
        {
            if (newTemplateSet == null)
            {
                SelectedEntityTransferTemplateSetEntityKey = null;
            }
            else
            {
                SelectedEntityTransferTemplateSetEntityKey = newTemplateSet.EntityKey;
            }

            // This is raised even when the same set, or a refreshed copy with the same key, is
            // passed, so bindings pick up the new instance.
            _selectedEntityTransferTemplateSet = newTemplateSet;
            OnPropertyChanged("SelectedEntityTransferTemplateSet");
        }

        /// <summary>
        /// Saves various settings for the ViewModel.
        /// </summary>
        protected virtual void SaveSettings(SingleRegionContext contextOverride = null)
        {
            // Empty Stub
        }

        /// <summary>
        /// Validates the view.
        /// </summary>
        /// <returns></returns>
        protected virtual ValidationResult Validate()
        {
            // This is checked before the plain "nothing selected" case. Text typed into the lookup
            // that resolved to no set gets the more specific invalid-value message.
            if (SelectedEntityTransferTemplateSet == null && !string.IsNullOrEmpty(SelectedEntityTransferTemplateSetLookupText))
            {
                return new ValidationResult(false,
                    string.Format(CoreResources.ProjectResources.InvalidPropertyTitleFormat, ProjectResources.LayoutSetCaption));
            }

            if (SelectedEntityTransferTemplateSet == null)
            {
                return new ValidationResult(false,
                    ProjectResources.NoEntityTransferTemplateSetSelectedErrorMessage);
            }

            return new ValidationResult(true, null);
        }

        /// <summary>
        /// On Dispose.
        /// </summary>
        protected override void OnDispose()
        {
            // Settings are saved after base disposal.
            base.OnDispose();
            SaveSettings();


            // Remove the subscriptions
            EventAggregator.GetEvent<EntityTransferTemplateSetChangedEvent>().Unsubscribe(HandleTemplateSetChange);
            EventAggregator.GetEvent<EntitiesUpdatedEvent<TransferTemplateSet>>().Unsubscribe(HandleTemplateSetsUpdated);
        }

        #endregion protected methods

        #region protected methods

        /// <summary>
        /// Checks if the template for the type name is fixed length.
        /// </summary>
        /// <param name="typeName"></param>
        /// <returns></returns>
        protected bool IsCurrentTemplateFileTypeFixedLength(string typeName)
        {
            // This is null when no set is selected or the set has no template for the type name.
            // Both cases count as not fixed length.
            var template = SelectedEntityTransferTemplateSet?.GetTransferTemplate<EntityTransferTemplate>(typeName);
            return template != null && template.FileType == TransferFileType.FixedLength;
        }

        #endregion protected methods

        #region command delegate methods

        /// <summary>
        /// The command action for opening the transfer template view
        /// </summary>
        /// <param name="entityType">The entity type for the transfer template to be edited</param>
        private void EditTemplateCommandExecute(Type entityType)
        {
            // The short type name, without a namespace, is what gets matched against
            // TransferableEntityInfos names.
            InvokeEntityTransferTemplateEditor(entityType.Name);
        }

        /// <summary>
        /// The define function for whether the edit command can implement
        /// </summary>
        /// <param name="entityType">The entity type of the transfer template to be potentially edited</param>
        /// <returns>True iff the edit command can execute; False otherwise</returns>
        private bool EditTemplateCommandCanExecute(Type entityType)
        {
            // Editing is blocked while processing and when no template set is selected, since the
            // editor needs the selected set to populate.
            return !IsProcessing && SelectedEntityTransferTemplateSet != null;
        }

        #endregion command delegate methods
    }
}
