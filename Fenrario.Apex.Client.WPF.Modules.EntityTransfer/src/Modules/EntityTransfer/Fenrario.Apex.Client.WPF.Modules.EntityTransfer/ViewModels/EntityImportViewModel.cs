namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels
{
    using Foundation.Commands;
    using Infrastructure.Core;
    using Infrastructure.Core.Events;
    using Infrastructure.Core.Interfaces;
    using Infrastructure.Core.Tools;
    using Interfaces;
    using Models;
    using Persistence;
    using Resources;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Common.Core.Models;
    using Common.Core.Tools;
    using Common.Foundation;
    using Common.Foundation.Interfaces;
    using Foundation;
    using Foundation.Interfaces;
    using Microsoft.Practices.Prism.Events;
    using Microsoft.Practices.Unity;
    using Foundation.Tools;
    using Views;
    using Infrastructure.Presentation.Interfaces;
    using System.ComponentModel;

    /// <summary>
    /// View model for importing entities.
    /// </summary>
    /// <typeparam name="T">Type of entities to be imported.</typeparam>
    public class EntityImportViewModel<T> : EntityTransferViewModel, IEntityImportViewModel<T>
    {
        /// <summary>
        /// Latest known info for the job identified by _jobEntityKey. It is null until a job is
        /// retrieved or an update for it arrives.
        /// </summary>
        protected ImportJobInfo _jobInfo;
        /// <summary>
        /// Key of the job this view tracks. It is persisted per region and entity type, so an
        /// import started earlier can be picked up again.
        /// </summary>
        protected long? _jobEntityKey;
        protected string _pluralEntityName;

        private readonly IImportDataService _importDataService;

        private string _lastImportInfo;
        private EntityImportState _state;

        private string _errorMessage;


        /// <summary>
        /// Constructs a ViewModel for importing entities of the given type.
        /// </summary>
        /// <param name="importDataService">The service used for importing.</param>
        /// <param name="progressBarViewModel">The progress bar for the import operation.</param>
        /// <param name="userMessageService">Service for prompting user with server messages.</param>
        /// <param name="statusService">An instance of the <see cref="IApplicationStatusService"/></param>
        /// <param name="logger">Service for logging during import.</param>
        /// <param name="entityTransferSettings">Settings for import export.</param>
        /// <param name="container">Unity container instance.</param>
        /// <param name="eventAggregator">Event aggregator instance.</param>
        public EntityImportViewModel(
            IImportDataService importDataService, IProgressBarViewModel progressBarViewModel, 
            IUserMessageService userMessageService, IApplicationStatusService statusService, 
            ICustomLogger logger, EntityTransferPersistableSettings entityTransferSettings, 
            IUnityContainer container, EventAggregator eventAggregator)
            : base(container, userMessageService, statusService, progressBarViewModel, logger, entityTransferSettings, eventAggregator)
        {
            _importDataService = importDataService;
            _pluralEntityName = EntityTypeAttributes.GetEntityTypeAttributes(typeof(T)).TitlePlural;
            TitleInfo.Title = string.Format(ProjectResources.EntityImportTitleFormat, _pluralEntityName);

            // Commands are managed here
            InitializeCommands();

            // Setup event subscription for import job updates.
            EventAggregator.GetEvent<EntitiesUpdatedEvent<ImportJobInfo>>().Subscribe(HandleImportJobInfoUpdated);

            // Subscribe to events that interdependent variables change in unison.
            EventAggregator.GetEvent<RegionContextChangeCompletedEvent>().Subscribe(HandleRegionContextChangeCompletedEvent);
        }

        #region Properties

        /// <summary>
        /// Gets whether this is a Location import view model.
        /// </summary>
        public bool IsLocationImport => typeof (T).IsSubclassOf(typeof (Location));

        /// <summary>
        /// Gets whether this is a Service Location import view model.
        /// </summary>
        public bool IsServiceLocationImport => typeof(T) == typeof(ServiceLocation);

        /// <summary>
        /// Gets whether this is a Layover Location import view model.
        /// </summary>
        public bool IsLayoverLocationImport => typeof(T) == typeof(LayoverLocation);

        /// <summary>
        /// Gets whether this is a Maintenance Location import view model.
        /// </summary>
        public bool IsMaintenanceLocationImport => typeof(T) == typeof(MaintenanceLocation);

        /// <summary>
        /// Gets whether or not the Equipment Restriction Type import checkbox should be visible
        /// </summary>
        public bool ShouldShowEquipmentRestrictionType => typeof(T) == typeof(ServiceLocation) ||
                                                            typeof(T) == typeof(MaintenanceLocation) ||
                                                            typeof(T) == typeof(LayoverLocation);

        /// <summary>
        /// If user doesn't want to seel delete warning message.
        /// </summary>
        public bool DoNotShowWarningAgain { get; set; }

        /// <summary>
        /// The string reporting the results of the last successful import.
        /// </summary>
        public string LastImportInfo
        {
            get { return _lastImportInfo; }
            set
            {
                if (_lastImportInfo != value)
                {
                    _lastImportInfo = value;
                    OnPropertyChanged("LastImportInfo");
                }
            }
        }

        /// <summary>
        /// Gets whether the import is in an error state.
        /// </summary>
        public bool InErrorState => State == EntityImportState.ErrorDuringImport;

        /// <summary>
        /// Gets or sets whether to show the cancel command button.
        /// </summary>
        public bool ShowCancelCommand { get; set; }

        #endregion

        #region Commands

        /// <summary>
        /// Command to cancel the import in progress.
        /// </summary>
        public ICommand CancelCommand { get; set; }

        /// <summary>
        /// Command to start an import of the currently selected entities.
        /// </summary>
        public ICommand ImportCommand { get; set; }

        /// <summary>
        /// Command used to launch a view of the job results.
        /// </summary>
        public ICommand ViewResultsCommand { get; set; }
        
        /// <summary>
        /// Command used to launch the interactive geocoder.
        /// </summary>
        public ICommand InteractiveGeocoderCommand { get; set; }

        #endregion

        #region Methods

        /// <inheritdoc />
        protected override EntityTransferTemplate GetTransferTemplateFromSelectedSet(string entityInfosName)
        {
            return SelectedEntityTransferTemplateSet.GetTransferTemplate<EntityImportTemplate>(entityInfosName);
        }

        /// <inheritdoc />
        protected override void SaveSettings(SingleRegionContext contextOverride = null)
        {
            // The override lets a region change save under the old region, because Current already
            // refers to the new one. For example, region key 42 and type "A.Depot" give the key
            // "42A.Depot".
            var context = contextOverride ?? SingleRegionContext.Current;
            // With no region key, nothing is stored for this view, but the base settings are still
            // saved.
            if (context.RegionEntityKey != null)
            {
                var settingsKey = typeof(T).FullName;
                var newKey = $"{context.RegionEntityKey.Value}{settingsKey}";

                if (EntityImportViewSettings.ImportJobEntityKeys.ContainsKey(newKey))
                {
                    EntityImportViewSettings.ImportJobEntityKeys[newKey] = _jobEntityKey;
                }
                else
                {
                    EntityImportViewSettings.ImportJobEntityKeys.Add(newKey, _jobEntityKey);
                }

                if (EntityImportViewSettings.FilePathOverrides.ContainsKey(newKey))
                {
                    EntityImportViewSettings.FilePathOverrides[newKey] = FilePathOverride;
                }
                else
                {
                    EntityImportViewSettings.FilePathOverrides.Add(newKey, FilePathOverride);
                }
            }

            base.SaveSettings(contextOverride);
        }

        /// <summary>
        /// Gets an IEnumerable of ImportItems for the import.
        /// </summary>
        /// <returns><see cref="IEnumerable{T}"/> of <see cref="ImportItem"/></returns>
        protected virtual List<ImportItem> GetImportItems()
        {
            // The cast assumes Template is an import template, as set in
            // UpdateSelectedEntityTransferTemplateSet. A non-empty FilePathOverride replaces the
            // template's path.
            return new List<ImportItem> { new ImportItem((EntityImportTemplate)Template, FilePathOverride) };
        }

        /// <summary>
        /// Creates a container for the information needed for an import.
        /// </summary>
        /// <returns><see cref="ImportParameters"/></returns>
        protected virtual ImportParameters CreateImportParameters() => new ImportParameters();

        /// <summary>
        /// Attempts to get the import parameters.
        /// </summary>
        /// <returns><see langword="true"/> if import parameters are gotten; <see langword="false"/> otherwise.</returns>
        protected virtual bool TryGetImportParameters(IEnumerable<ImportItem> importItems, out ImportParameters importParameters)
        {
            // Subclasses supply a derived parameter type here and cast it after calling this
            // method.
            importParameters = CreateImportParameters();
            importParameters.ImportTemplateEntityKey = Template.EntityKey;
            importParameters.TransferTemplateSetEntityKey = SelectedEntityTransferTemplateSet.EntityKey;

            // The first item is always the main entity file. Any further items are handled by
            // subclasses.
            var importItem = importItems.First();

            byte[] fileBytes;
            if (!TryReadFile(importItem.FilePath, out fileBytes))
            {
                return false;
            }

            importParameters.File = fileBytes;
            importParameters.FileName = Path.GetFileName(importItem.FilePath);

            var supportedFileTypes = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            // Fixed-length templates advertise Delimited as their supported type. A file type not
            // listed here leaves the set empty.
            switch (Template.FileType)
            {
                case TransferFileType.FixedLength:
                case TransferFileType.Delimited:
                    supportedFileTypes.Add(TransferFileType.Delimited.ToString());
                    break;
                case TransferFileType.CSV:
                    supportedFileTypes.Add(TransferFileType.CSV.ToString());
                    break;
                case TransferFileType.Excel:
                    supportedFileTypes.Add(TransferFileType.Excel.ToString());
                    break;
            }

            importParameters.SupportedFileTypes = supportedFileTypes.ToArray();
            return true;
        }

        /// <summary>
        /// Tries to read the bytes from the file at the given path.
        /// </summary>
        /// <param name="filePath">Local path to the file to read.</param>
        /// <param name="fileBytes">The bytes read from the file, if successful. <see langword="null"/> otherwise.</param>
        /// <returns><see langword="true"/> if file is read; <see langword="false"/> otherwise.</returns>
        protected bool TryReadFile(string filePath, out byte[] fileBytes)
        {
            // fileBytes stays null on any failure.
            fileBytes = null;

            try
            {
                // FileShare.ReadWrite lets the file be read while another process still has it
                // open for writing.
                using (FileStream fileStream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    fileBytes = new byte[fileStream.Length];
                    fileStream.Read(fileBytes, 0, fileBytes.Length);
                }
            }
            catch (IOException e)
            {
                CustomLogger.LogError("Exception when reading import file", e);
                // Only IOException is handled here. Other exceptions reach the caller, and in
                // ImportWork the outer catch reports them as an unknown error.
                SetErrorMessage(string.Format(ProjectResources.ImportFileReadErrorMessageFormat, filePath));
                return false;
            }

            return true;
        }

        /// <inheritdoc />
        protected override void UpdateSelectedEntityTransferTemplateSet(TransferTemplateSet newTemplateSet)
        {
            // Could be null if the set can't be found for some reason.
            Template = newTemplateSet?.GetTransferTemplate<EntityImportTemplate, T>();

            // Make sure we're refreshing the selected set after setting the Template since some child types may have extended functionality
            base.UpdateSelectedEntityTransferTemplateSet(newTemplateSet);
        }

        /// <summary>
        /// Disposes the view model.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();

            // Save settings in case we don't get a region changed event.
            SaveSettings();

            // Without unsubscribing, the aggregator would keep delivering job and region events to
            // a disposed view model.
            EventAggregator.GetEvent<EntitiesUpdatedEvent<ImportJobInfo>>().Unsubscribe(HandleImportJobInfoUpdated);
            EventAggregator.GetEvent<RegionContextChangeCompletedEvent>().Unsubscribe(HandleRegionContextChangeCompletedEvent);

        }

        /// <inheritdoc/>
        protected override ValidationResult Validate()
        {
            // Permissions exception for imports, do not enforce entity-level permissions.
            // Instead the user must have CanImport() permissions on the associated entity.
            Type type = typeof(T);

            // Orders are the only import type whose file contains a different entity type,
            // so type it as an order for checking purposes
            if (typeof(T) == typeof(ImportOrderInfo))
            {
                type = typeof(Order);
            }

            // The permission check runs before the template check, so a user without import rights
            // sees that message first.
            if (!UserPermissions.Current.CanImport(type))
            {
                return new ValidationResult(false, string.Format(ProjectResources.YouDoNotHavePermissionToImportError, _pluralEntityName));
            }

            // Note: Not all types have default template sets, accounts and users ,for example.
            if (Template == null)
            {
                return new ValidationResult(false, string.Format(ProjectResources.NoImportTemplateValidationErrorMessageFormat, _pluralEntityName));
            }

            return base.Validate();
        }

        /// <summary>
        /// Returns true if the view model is in a state where an import can be started.
        /// </summary>
        protected virtual bool CanImport()
        {
            // Raising ValidationErrorString here refreshes the displayed error each time command
            // availability is queried.
            OnPropertyChanged(nameof(ValidationErrorString));
            return !IsProcessing && Template != null;
        }

        /// <summary>
        /// Executes the ViewResults command.
        /// </summary>
        protected virtual void ViewResultsCommandExecute()
        {
            // This runs automatically when the tracked job completes or fails, as well as from the
            // command.
            var importResultsView = Container.Resolve<ImportResultsView>();
            importResultsView.ViewModel.Populate(typeof(T), _jobInfo);
            RegionTool.AddView(importResultsView);
        }

        /// <summary>
        /// Handles the ImportJobInfoUpdated event.
        /// </summary>
        /// <param name="jobs">List of updated import job info structures.</param>
        protected virtual void HandleImportJobInfoUpdated(List<ImportJobInfo> jobs)
        {
            foreach (ImportJobInfo jobInfo in jobs)
            {
                // An update event can carry many jobs. Only the one this view tracks is applied.
                if (jobInfo.EntityKey == _jobEntityKey)
                {
                    _jobInfo = jobInfo;

                    if (_jobInfo.State == JobState.Completed)
                    {
                        State = EntityImportState.ImportComplete;
                        ViewResultsCommandExecute();
                    }
                    else if (_jobInfo.State == JobState.Error)
                    {
                        // The message is stored before State changes, because SetStatus reads
                        // _errorMessage when it builds StatusDetail.
                        _errorMessage = _jobInfo.FailureReason.ToLocalizedString();
                        State = EntityImportState.ErrorDuringImport;
                        ViewResultsCommandExecute();
                    }
                    else if (_jobInfo.State == JobState.Created || _jobInfo.State == JobState.Running)
                    {
                        State = EntityImportState.ImportingOnServer;
                        // The same value drives both the application status progress and the local
                        // progress bar. ImportComplete later sets the local bar to 1.
                        StatusService.UpdateProgressForView(this, (double)_jobInfo.OverallPercentComplete);
                        ProgressBarViewModel.ProgressValue = (double)_jobInfo.OverallPercentComplete;
                    }
                    else if (_jobInfo.State == JobState.Cancelled)
                    {
                        State = EntityImportState.Cancelled;
                    }
                }
            }
        }

        /// <summary>
        /// Executed by the import event handler.
        /// </summary>
        protected virtual void ImportCommandExecute()
        {
            // Preparing sets IsProcessing on the calling thread before the background work starts,
            // which keeps ImportCommand disabled while it runs.
            State = EntityImportState.Preparing;

            // ImportWork runs off the UI thread. Every State change it makes goes through
            // ThreadHelper.RunOnUI.
            ThreadHelper.RunInBackground(ImportWork);
        }

        /// <summary>
        /// Returns true if the view model is in a state where an import can be started.
        /// </summary>
        protected virtual bool ImportCommandCanExecute()
        {
            // Validation is rerun each time availability is queried, and the error text is
            // refreshed to match.
            var validationResult = Validate();
            OnPropertyChanged(nameof(ValidationErrorString));
            return validationResult.IsValid && !IsProcessing;
        }

        /// <summary>
        /// Gets called when the job has been successfuly created.
        /// </summary>
        protected virtual void OnJobCreated()
        {
        }

        /// <summary>
        /// Sets the status header and detail based on the current state.
        /// </summary>
        /// <param name="state">The current state.</param>
        protected virtual void SetStatus(EntityImportState state)
        {
            switch (state)
            {
                case EntityImportState.NotImporting:
                    StatusHeader = string.Format(ProjectResources.EntityImportTitleFormat, _pluralEntityName);
                    StatusDetail = ProjectResources.ReadyToImportCaption;
                    break;
                case EntityImportState.Preparing:
                    StatusHeader = string.Format(ProjectResources.EntityImportTitleFormat, _pluralEntityName);
                    StatusDetail = ProjectResources.PreparingToImportCaption;
                    break;
                case EntityImportState.PreprocessorExecuting:
                    StatusHeader = string.Format(ProjectResources.ImportingCaptionFormat, _pluralEntityName);
                    StatusDetail = ProjectResources.PreprocessorExecutingCaption;
                    break;
                case EntityImportState.UploadingImportFile:
                    StatusHeader = string.Format(ProjectResources.ImportingCaptionFormat, _pluralEntityName);
                    // The override path wins over the template path, matching how ImportItem
                    // chooses the file.
                    StatusDetail = string.Format(ProjectResources.UploadingImportFileCaptionFormat, FilePathOverride ?? Template?.FileNameWithPath);
                    break;
                case EntityImportState.ImportingOnServer:
                    StatusHeader = string.Format(ProjectResources.ImportingCaptionFormat, _pluralEntityName);
                    StatusDetail = string.Format(ProjectResources.ImportingOnServerCaption, FilePathOverride ?? Template?.FileNameWithPath);
                    break;
                case EntityImportState.ImportComplete:
                    StatusHeader = string.Format(ProjectResources.ImportCompleteCaptionFormat, _pluralEntityName);
                    // A null FinishTime yields an empty time in the detail text.
                    StatusDetail = string.Format(ProjectResources.ImportComleteDateFormat, _jobInfo.FinishTime?.ToLocalTime().ToString("G"));
                    break;
                case EntityImportState.ErrorDuringImport:
                    StatusHeader = string.Format(ProjectResources.ErrorDuringImportCaption, _pluralEntityName);
                    StatusDetail = _errorMessage ?? string.Empty;
                    break;
                case EntityImportState.Cancelled:
                    // Cancelled sets only the header, so StatusDetail keeps the text from the
                    // previous state.
                    StatusHeader = ProjectResources.CancelledImportCaption;
                    break;
            }
        }

        private void UpdateLastImportInfo()
        {

            // _jobInfo is null when no job is tracked for the current region and type.
            if (_jobInfo == null)
            {
                LastImportInfo = ProjectResources.NoLastImportMessage;
            }
            else if (_jobInfo.State == JobState.Error) // Fatal Error
            {
                // A fatal error has no finish time, so the job's last modification time is shown
                // instead.
                LastImportInfo = string.Format(ProjectResources.LastImportHadFatalErrorMessage, _jobInfo.ModifiedTime.ToLocalTime().ToString() ?? "");
            }
            else if (_jobInfo.State == JobState.Completed)
            {
                // Add up all the error and warnings in the import job result
                var errorCount = 0;
                var warningCount = 0;

                // Check both the entities and nested properties for errors
                foreach (var entityResult in _jobInfo.Result.ImportEntityResults)
                {
                    // An entity whose Message is None is not counted, whatever its LogType.
                    if (entityResult.Message != ImportEntityResult.ImportLogMessage.None)
                    {
                        if (entityResult.LogType == ImportEntityResult.ImportLogType.Error)
                        {
                            errorCount++;
                        }
                        else if (entityResult.LogType == ImportEntityResult.ImportLogType.Warning)
                        {
                            warningCount++;
                        }
                    }

                    foreach (var propertyResult in entityResult.ImportPropertyResults)
                    {
                        if (propertyResult.LogType == ImportPropertyResult.ImportLogType.Warning)
                        {
                            warningCount++;
                        }
                        else
                        {
                            errorCount++;
                        }
                    }
                }

                // Errors take precedence over warnings. Only a result with no errors and no
                // warnings counts as successful.
                if (errorCount == 0 && warningCount == 0)
                {
                    LastImportInfo = string.Format(ProjectResources.LastImportSuccessfulMessage, _jobInfo.FinishTime.Value.ToLocalTime().ToString() ?? "");
                }
                else if (errorCount == 0 && warningCount > 0)
                {
                    LastImportInfo = string.Format(ProjectResources.LastImportHadWarningsMessage, _jobInfo.FinishTime.Value.ToLocalTime().ToString() ?? "");
                }
                else if (errorCount > 0)
                {
                    LastImportInfo = string.Format(ProjectResources.LastImportHadErrorssMessage, _jobInfo.FinishTime.Value.ToLocalTime().ToString() ?? "");

                }
            }
        }

        private bool ViewResultsCommandCanExecute()
        {
            return _jobInfo != null;
        }

        private void InteractiveGeocoderCommandExecute()
        {
            IOpenViewCommand geocoderCommand = Container.Resolve<IOpenViewCommand>();
            geocoderCommand.TargetRegionName = "WorkspaceRegion";
            geocoderCommand.ViewType = typeof(IGeocoderView);
            geocoderCommand.OpenViewParameter = new Size(1200, 800);
            geocoderCommand.Execute(null);
        }

        private bool InteractiveGeocoderCommandCanExecute()
        {
            // The command is enabled only for location imports whose last job flagged at least one
            // entity for geocoding attention.
            if (!IsLocationImport)
                return false;

            if (_jobInfo == null)
                return false;

            if (_jobInfo.Result.ImportEntityResults != null)
            {
                foreach (var entityResult in _jobInfo.Result.ImportEntityResults)
                {
                    if (entityResult.Message == ImportEntityResult.ImportLogMessage.GeocodingAttentionReason)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private void CancelCommandExecute()
        {
            _importDataService.CancelJob(_jobEntityKey);
        }

        private bool CancelCommandCanExecute()
        {
            // When _jobEntityKey is null, the lifted comparison is false, so cancel stays
            // disabled.
            return IsProcessing && _jobEntityKey > 0;
        }

        private void ImportWork()
        {
            try
            {
                var importItems = GetImportItems();
                foreach (var importItem in importItems)
                {
                    // Every file is checked before any preprocessor runs, so a missing second file
                    // stops the import before anything is executed.
                    if (!File.Exists(importItem.FilePath))
                    {
                        SetErrorMessage(string.Format(ProjectResources.ImportFileNotFoundErrorFormat, importItem.FilePath));
                        return;
                    }
                }

                foreach (var importItem in importItems)
                {
                    // A preprocessor gets the quoted import file path as its only argument and is
                    // waited on. The file is read only after it exits, so changes the preprocessor
                    // makes to that file are what gets uploaded.
                    if (string.IsNullOrEmpty(importItem.Template.Preprocessor) == false)
                    {
                        ThreadHelper.RunOnUI(() => State = EntityImportState.PreprocessorExecuting);

                        string filePath = importItem.Template.Preprocessor;

                        // A bare preprocessor name is resolved against the template's default file
                        // path.
                        if (string.IsNullOrEmpty(Path.GetDirectoryName(filePath)))
                        {
                            filePath = Path.Combine(importItem.Template.DefaultFilePath, filePath);
                        }

                        try
                        {
                            var process = Process.Start(filePath, "\"" + importItem.FilePath + "\"");
                            process.WaitForExit();
                        }
                        catch (FileNotFoundException e)
                        {
                            CustomLogger.LogError("FileNotFoundException when executing preprocessor", e);
                            SetErrorMessage(string.Format(ProjectResources.ImportFileNotFoundErrorFormat, importItem.Template.Preprocessor));
                            return;
                        }
                        catch (Exception e)
                        {
                            CustomLogger.LogError("Exception when executing preprocessor", e);
                            SetErrorMessage(ProjectResources.PreprocessorExecutingErrorMessage);
                            return;
                        }
                    }
                }

                ThreadHelper.RunOnUI(() => State = EntityImportState.UploadingImportFile);

                ImportParameters importParameters;
                if (!TryGetImportParameters(importItems, out importParameters))
                {
                    return;
                }

                // Only service location imports warn before deleting records that specify only an
                // ID. The cast assumes this type always builds LocationImportParameters.
                if (IsServiceLocationImport)
                {
                    if (((LocationImportParameters)importParameters).DeleteRecordsWithOnlyIdSpecified)
                    {
                        if (!DoNotShowWarningAgain)
                        {
                            var setDoNotShowWarningAgain = false;
                            if (UserMessageService.ShowWarningMessage(
                                ProjectResources.ImportLocationDeleteWarningMessage,
                                ProjectResources.ImportServiceLocationsTitle, out setDoNotShowWarningAgain) != MessageBoxResult.OK)
                            {
                                // Declining the warning returns the view to NotImporting, not to
                                // an error state.
                                ThreadHelper.RunOnUI(() => State = EntityImportState.NotImporting);
                                return;
                            }

                            DoNotShowWarningAgain = setDoNotShowWarningAgain;
                        }
                    }
                    else
                    {
                        // Turning the delete option off clears the suppression, so the warning
                        // shows again the next time deletion is chosen.
                        DoNotShowWarningAgain = false;
                    }
                }

                // A null key means no job was created on the server.
                _jobEntityKey = _importDataService.CreateImportJob(importParameters);

                if (_jobEntityKey != null)
                {
                    // OnJobCreated runs on the background thread, not the UI thread.
                    OnJobCreated();
                    ThreadHelper.RunOnUI(() => State = EntityImportState.ImportingOnServer);
                }
                else
                {
                    SetErrorMessage(ProjectResources.ImportJobCouldNotBeCreatedError);
                    return;
                }

            }
            catch (Exception e)
            {
                CustomLogger.LogError("Error during Import", e);
                SetErrorMessage(ProjectResources.UnkownImportErrorMessage);
            }

            // Settings are saved only when this point is reached, which is after a job is created
            // or after an unexpected exception. The early returns above skip it.
            ThreadHelper.RunOnUI(() => SaveSettings());
        }

        private void SetErrorMessage(string errorMessage)
        {
            ThreadHelper.RunOnUI(() =>
            {
                // The error text is stored before State changes, so SetStatus includes it in
                // StatusDetail.
                _errorMessage = errorMessage;
                State = EntityImportState.ErrorDuringImport;
                UserMessageService.ShowErrorMessage(errorMessage, ProjectResources.ErrorDuringImportCaption, null);
            });
        }

        private string GetFileFilter(TransferFileType importFileType)
        {
            // File types not listed below produce an empty filter.
            var result = string.Empty;

            switch (importFileType)
            {
                case TransferFileType.CSV:
                    result = ProjectResources.CSVFilesFilterValue;
                    break;
                case TransferFileType.Delimited:
                    result = ProjectResources.DelimitedFileFilterValue;
                    break;
                case TransferFileType.Excel:
                    result = ProjectResources.ExcelFileFilterValue;
                    break;
                case TransferFileType.FixedLength:
                    result = ProjectResources.FixedLengthFileFilterValue;
                    break;
            }

            return result;
        }

        private void InitializeCommands()
        {
            CancelCommand = new DelegateCommandEx(CancelCommandExecute, CancelCommandCanExecute);
            ImportCommand = new DelegateCommandEx(ImportCommandExecute, ImportCommandCanExecute);
            ViewResultsCommand = new DelegateCommandEx(ViewResultsCommandExecute, ViewResultsCommandCanExecute);
            InteractiveGeocoderCommand = new DelegateCommandEx(InteractiveGeocoderCommandExecute, InteractiveGeocoderCommandCanExecute);
        }
        #endregion

        #region States

        protected EntityImportState State
        {
            get => _state;
            set
            {
                // The setter has no equality check, so assigning the same state again reapplies
                // its status and progress.
                _state = value;

                OnPropertyChanged(nameof(InErrorState));

                // SetStatus must run before the switch, because the switch passes StatusDetail or
                // StatusHeader to the status service.
                SetStatus(_state);

                switch (_state)
                {
                    case EntityImportState.NotImporting:
                        IsProcessing = false;
                        ProgressBarViewModel.IsProgressBarIndeterminate = false;
                        ProgressBarViewModel.ProgressValue = 0;
                        StatusService.EndProgressForView(this);
                        StatusService.ChangeStatusForView(this, string.Empty);
                        UpdateLastImportInfo();
                        break;

                    case EntityImportState.Preparing:
                        IsProcessing = true;
                        ProgressBarViewModel.IsProgressBarIndeterminate = true;
                        StatusService.StartProgressForView(this);
                        StatusService.ChangeStatusForView(this, StatusDetail);
                        break;

                    case EntityImportState.PreprocessorExecuting:
                        IsProcessing = true;
                        ProgressBarViewModel.IsProgressBarIndeterminate = true;
                        StatusService.StartProgressForView(this);
                        StatusService.ChangeStatusForView(this, StatusDetail);
                        break;

                    case EntityImportState.UploadingImportFile:
                        IsProcessing = true;
                        ProgressBarViewModel.IsProgressBarIndeterminate = true;
                        StatusService.StartProgressForView(this);
                        StatusService.ChangeStatusForView(this, StatusDetail);
                        break;

                    case EntityImportState.ImportingOnServer:
                        IsProcessing = true;
                        ProgressBarViewModel.IsProgressBarIndeterminate = false;
                        // Server-side progress is determinate, unlike the indeterminate local
                        // phases above.
                        StatusService.StartProgressForView(this, false, 0, 1);
                        StatusService.ChangeStatusForView(this, StatusDetail);
                        break;

                    case EntityImportState.ImportComplete:
                        IsProcessing = false;
                        ProgressBarViewModel.IsProgressBarIndeterminate = false;
                        ProgressBarViewModel.ProgressValue = 1;
                        StatusService.EndProgressForView(this);
                        StatusService.ChangeStatusForView(this, StatusHeader);
                        UpdateLastImportInfo();
                        break;

                    case EntityImportState.ErrorDuringImport:
                        IsProcessing = false;
                        ProgressBarViewModel.IsProgressBarIndeterminate = false;
                        ProgressBarViewModel.ProgressValue = 0;
                        StatusService.EndProgressForView(this);
                        StatusService.ChangeStatusForView(this, StatusHeader);
                        UpdateLastImportInfo();
                        break;
                    case EntityImportState.Cancelled:
                        IsProcessing = false;
                        ProgressBarViewModel.IsProgressBarIndeterminate = false;
                        ProgressBarViewModel.ProgressValue = 0;
                        StatusService.EndProgressForView(this);
                        StatusService.ChangeStatusForView(this, StatusHeader);
                        UpdateLastImportInfo();
                        break;

                }
            }
        }

        #endregion

        #region Events

        private void HandleRegionContextChangeCompletedEvent(RegionContextChangedEventPayload payload)
        {
            // The old region's state is saved before the new region's state is loaded. Reversing
            // the order would save the new region's values under the old key.
            SaveSettings(payload.OldRegionContext);
            RestoreSettings();
        }
        #endregion

        #region Methods

        /// <inheritdoc />
        public virtual void RestoreSettings()
        {
            // The view starts idle with no job before the saved state for the current region is
            // applied.
            State = EntityImportState.NotImporting;
            _jobInfo = null;

            var transferTemplateSet = EntityLookupTool.LookupEntityByKey<TransferTemplateSet>(SelectedEntityTransferTemplateSetEntityKey);
            UpdateSelectedEntityTransferTemplateSet(transferTemplateSet);

            if (SingleRegionContext.Current.RegionEntityKey != null)
            {
                var settingsKey = typeof(T).FullName;
                var newKey = $"{SingleRegionContext.Current.RegionEntityKey.Value}{settingsKey}";

                if (EntityImportViewSettings.ImportJobEntityKeys.ContainsKey(newKey))
                {
                    // A stored null key leaves no job to retrieve.
                    _jobEntityKey = EntityImportViewSettings.ImportJobEntityKeys[newKey];

                    // see if the job is irrelevant. Since import jobs are not removed until someone takes a 
                    // look at the results, the import may have finished long ago and users may not care.

                    if (_jobEntityKey != null)
                    {
                        var jobInfo = _importDataService.RetrieveJob((long)_jobEntityKey);

                        if (jobInfo != null)
                        {
                            _jobInfo = jobInfo;
                            // Cancelled and other states leave the view in NotImporting, with
                            // _jobInfo kept so the results can still be viewed.
                            if (_jobInfo.State == JobState.Completed)
                            {
                                State = EntityImportState.ImportComplete;
                            }
                            else if (_jobInfo.State == JobState.Error)
                            {
                                _errorMessage = _jobInfo.FailureReason.ToLocalizedString();
                                State = EntityImportState.ErrorDuringImport;
                            }
                            else if (_jobInfo.State == JobState.Created || _jobInfo.State == JobState.Running)
                            {
                                State = EntityImportState.ImportingOnServer;
                            }
                        }
                    }
                }

                if (EntityImportViewSettings.FilePathOverrides.ContainsKey(newKey))
                {
                    FilePathOverride = EntityImportViewSettings.FilePathOverrides[newKey];
                }
            }
        }
        #endregion

        /// <summary>
        /// Defines the state of an import.
        /// </summary>
        protected enum EntityImportState
        {
            /// <summary>
            /// The default state. Preparing to import.
            /// </summary>
            Preparing,

            /// <summary>
            /// Not importing. Can start a new import.
            /// </summary>
            NotImporting,

            /// <summary>
            /// An import is completed.
            /// </summary>
            ImportComplete,

            /// <summary>
            /// A preprocessor is currently executing on the local client.
            /// </summary>
            PreprocessorExecuting,

            /// <summary>
            /// An import file is being uploaded from the local client.
            /// </summary>
            UploadingImportFile,

            /// <summary>
            /// Importing is occurring on the application server.
            /// </summary>
            ImportingOnServer,

            /// <summary>
            /// An error has occurred during the import process.
            /// </summary>
            ErrorDuringImport,

            /// <summary>
            /// Import process been cancelled
            /// </summary>
            Cancelled

        }

        /// <summary>
        /// Small container to hold both a template and a file path.  This is especially importand
        /// for <see cref="ImportOrderViewModel"/> because it manages templates in two file paths.
        /// </summary>
        protected class ImportItem
        {
            public ImportItem(EntityImportTemplate template, string filePathOverride)
            {
                Template = template;
                // A null or empty override falls back to the template's path. A null template is
                // not accepted here.
                FilePath = string.IsNullOrEmpty(filePathOverride) ? template.FileNameWithPath : filePathOverride;
            }

            public EntityImportTemplate Template { get; private set; }

            public string FilePath { get; private set; }
        }
    }
}
