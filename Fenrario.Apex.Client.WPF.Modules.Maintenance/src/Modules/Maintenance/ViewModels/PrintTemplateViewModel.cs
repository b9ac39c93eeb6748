/*
 * Edits a print template whose body is a byte array loaded from and saved to local files.
 * Uploading reads the chosen file into Contents at once and remembers its path as a pending
 * upload. PrepareItem reads that path again, so the saved bytes are the file as it is at save
 * time. ContentDescription reports one of three states (no file, pending upload, file present) and
 * is refreshed whenever Contents or the pending path changes. Download is offered only for
 * contents with no pending upload.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Microsoft.Win32;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// Provides a base for interacting with a print template extract in a MVVM framework.
    /// </summary>
    public class PrintTemplateViewModel : EntityViewModel<global::Fenrario.Apex.Client.Common.Core.Models.PrintTemplate>
    {
        #region ..Constructors..

        /// <summary>
        /// Initializes a new instance of the PrintTemplateViewModel
        /// </summary>
        /// <param name="userMessageService"></param>
        public PrintTemplateViewModel(IUserMessageService userMessageService)
        {
            _userMessageService = userMessageService;

            // The download command runs only when DownloadTemplateFileCanExecute allows it; upload
            // has no such condition.
            _downloadTemplateCommand = new DelegateCommandEx(DownloadTemplateFileExecute, DownloadTemplateFileCanExecute, false);
            _uploadTemplateCommand = new DelegateCommandEx(UploadTemplateFileExecute, false);
        }

        #endregion

        #region ..Properties..

        /// <summary>
        /// Gets or sets the Identifier.
        /// </summary>
        public string Identifier
        {
            get { return _identifier; }
            set
            {
                if (_identifier != value)
                {
                    _identifier = value;
                    OnPropertyChanged("Identifier");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Description.
        /// </summary>
        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Gets the description of the uploaded content.
        /// </summary>
        public string ContentDescription
        {
            // Checks run in this order: with no contents the pending path is not consulted, and a
            // pending upload wins over the stored-file message. For example, after uploading
            // a.xslt, Contents is set and _pendingUploadInfo names that file, so the
            // pending-upload format is shown with the name a.xslt.
            get
            {
                if (Contents == null)
                {
                    return ProjectResources.NoFileUploaded;
                }

                if (_pendingUploadInfo != null)
                {
                    return String.Format(ProjectResources.PendingUploadFormat, _pendingUploadInfo.Name);
                }

                return ProjectResources.FileUploaded;
            }
        }

        /// <summary>
        /// Gets the DownLoad template command.
        /// </summary>
        public ICommand DownloadTemplateCommand
        {
            get { return _downloadTemplateCommand; }
        }

        /// <summary>
        /// Gets the UPLoad template command.
        /// </summary>
        public ICommand UploadTemplateCommand
        {
            get { return _uploadTemplateCommand; }
        }

        /// <summary>
        /// Gets DescriptionValidator.
        /// </summary>
        public DescriptionValidationRule DescriptionValidator
        {
            // Returns the same static validator that Validate applies to Description.
            get { return PrintTemplate.DescriptionValidator; }
        }

        #endregion

        #region ..Methods..
        
        /// <summary>
        /// Loads item and drops any pending upload from an earlier edit, so a file chosen for
        /// another template is not saved onto this one.
        /// </summary>
        public override void Populate(PrintTemplate item, EntityEditState editState, Collection<PrintTemplate> existingEntities = null)
        {
            base.Populate(item, editState, existingEntities);

            TemplateFilePath = null;
            Identifier = item.Identifier;
            Description = item.Description;

            switch (editState)
            {
                case EntityEditState.New:
                    {
                        Contents = null;
                        break;
                    }
                case EntityEditState.Existing:
                    {
                        // Don't copy, the edit works with a copy created by the data service
                        Contents = item.Contents;
                        break;
                    }
                case EntityEditState.Cloned:
                    {
                        // Create a copy, we're adding a new item here
                        Contents = new byte[item.Contents.Length];
                        item.Contents.CopyTo(Contents, 0);
                        break;
                    }
                default:
                    // Any edit state other than New, Existing or Cloned is rejected.
                    throw new ArgumentOutOfRangeException("editState");
            }

            // Cleared after the setters so the freshly loaded template reads as unchanged.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Writes the edit onto item. A pending upload is read from disk again here, so changes to
        /// the file after it was chosen are included. A read failure is not caught here and
        /// propagates to the caller.
        /// </summary>
        public override void PrepareItem(ref PrintTemplate item)
        {
            base.PrepareItem(ref item);

            if (!String.IsNullOrWhiteSpace(TemplateFilePath))
            {
                Contents = File.ReadAllBytes(TemplateFilePath);
            }

            item.Identifier = Identifier;
            item.Description = Description;
            item.Contents = Contents;
            HasUnsavedChanges = false;
        }

        public override ValidationResult Validate()
        {
            var cultureInfo = CultureInfo.CurrentUICulture;

            var result = PrintTemplate.IdentifierValidator.Validate(Identifier, cultureInfo);
            if (!result.IsValid)
            {
                return result;
            }

            result = PrintTemplate.DescriptionValidator.Validate(Description, cultureInfo);
            if (!result.IsValid)
            {
                return result;
            }

            // A template needs either bytes or a pending file path. For example, a New template
            // with no upload fails here, while an Existing one with stored contents passes.
            if (Contents == null && TemplateFilePath == null)
            {
                return new ValidationResult(false, ProjectResources.TemplateFileRequired);
            }
        
            return base.Validate();
        }

        #endregion

        #region ..Fields..

        private readonly ICommand _uploadTemplateCommand;
        private readonly ICommand _downloadTemplateCommand;

        private OpenFileDialog _openFileDialog;
        private SaveFileDialog _saveFileDialog;
        private byte[] _contents;

        private string _description;
        private string _identifier;
        private FileInfo _pendingUploadInfo;

        private readonly IUserMessageService _userMessageService;
        /// <summary>
        /// The two filter resources joined with a bar, the separator the file dialog Filter string
        /// uses between its parts; shared by the open and save dialogs.
        /// </summary>
        private readonly string _fileFilter = string.Format("{0}|{1}",
            ProjectResources.PrintTemplatesFileFilter,
            ProjectResources.AllFilesFileFilter);
        #endregion

        #region ..Private Accessors..

        /// <summary>
        /// Setting it raises change notification only for ContentDescription, the property the view
        /// shows for it.
        /// </summary>
        private byte[] Contents
        {
            get { return _contents; }
            set
            {
                if (_contents != value)
                {
                    _contents = value;
                    OnPropertyChanged("ContentDescription");
                }
            }
        }

        /// <summary>
        /// Backed by _pendingUploadInfo; null means no upload is pending.
        /// </summary>
        private string TemplateFilePath
        {
            get
            {
                if (_pendingUploadInfo != null)
                {
                    return _pendingUploadInfo.FullName;
                }

                return null;
            }
            set
            {
                // Each non-null path creates a new FileInfo, so the reference comparison below
                // sees a change on every non-null assignment, even for the same path. Assigning
                // null when it is already null raises nothing.
                var uploadInfo = value == null ? null : new FileInfo(value);

                if (_pendingUploadInfo != uploadInfo)
                {
                    _pendingUploadInfo = uploadInfo;
                    OnPropertyChanged("ContentDescription");
                }
            }
        }

        #endregion

        #region ..Event Handlers..

        /// <summary>
        /// The open dialog is created once and reused, and FileName is cleared before each showing
        /// so an earlier selection is not offered again.
        /// </summary>
        void UploadTemplateFileExecute(object obj)
        {
            if (_openFileDialog == null)
            {
                _openFileDialog = new OpenFileDialog
                                  {
                                      CheckFileExists = true,
                                      Filter = _fileFilter
                                  };
            }

            _openFileDialog.FileName = null;

            // ShowDialog returns a nullable bool; anything other than true, including a cancel,
            // leaves the template untouched.
            if (_openFileDialog.ShowDialog() != true)
            {
                return;
            }

            try
            {
                // Contents is set before the path, so if reading the file throws, neither changes
                // and only the error message is shown.
                var fileName = _openFileDialog.FileName;
                Contents = File.ReadAllBytes(fileName);
                TemplateFilePath = fileName;
            }
            catch (Exception ex)
            {
                _userMessageService.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Enabled only when there are contents and no upload is pending; after an upload it stays
        /// disabled until Populate clears the pending path.
        /// </summary>
        bool DownloadTemplateFileCanExecute()
        {
            return Contents != null && TemplateFilePath == null;
        }

        void DownloadTemplateFileExecute()
        {
            if (_saveFileDialog == null)
            {
                _saveFileDialog = new SaveFileDialog
                                  {
                                      OverwritePrompt = true,
                                      Filter = _fileFilter
                                  };
            }

            // Suggests the identifier with an .xslt extension, for example identifier INVOICE
            // gives INVOICE.xslt; the user may still choose another name.
            _saveFileDialog.FileName = String.Format("{0}.xslt", Identifier);

            if (_saveFileDialog.ShowDialog() != true)
            {
                return;
            }

            try
            {
                // Write failures, such as a read-only target, are shown to the user instead of
                // being thrown.
                File.WriteAllBytes(_saveFileDialog.FileName, Contents);
            }
            catch (Exception ex)
            {
                _userMessageService.ShowErrorMessage(ex.Message);
            }
        }

        #endregion
    }
}
