/*
 * Lets the user type or browse for a file path held in the bindable FileNameWithPath. Two commands
 * back the control: one clears the path, and one opens a file dialog configured from
 * CheckFileExists, Filter and the folder of the current path. The browse command writes the chosen
 * file back only when the dialog is confirmed. Pressing Enter copies the editor's typed text into
 * FileNameWithPath.
 */
using System.IO;
using System.Windows;
using System.Windows.Input;
using Microsoft.Win32;
using Fenrario.Apex.Client.WPF.Foundation.Commands;

namespace Fenrario.Apex.Client.WPF.Foundation.Controls
{
    /// <summary>
    /// Interaction logic for FilePicker.xaml
    /// </summary>
    public partial class FilePicker
    {
        #region Fields

        /// <summary>
        /// Created on first use and then reused, so settings from earlier browses, such as the
        /// initial folder or the filter, carry over when they are not overwritten.
        /// </summary>
        private OpenFileDialog _openFileDialog;

        public static readonly DependencyProperty FileNameWithPathProperty =
            DependencyProperty.Register("FileNameWithPath", typeof(string), typeof(FilePicker));

        /// <summary>
        /// Defaults to true and is copied onto the dialog on every browse.
        /// </summary>
        public static readonly DependencyProperty CheckFileExistsProperty =
            DependencyProperty.Register("CheckFileExists", typeof(bool), typeof(FilePicker), new PropertyMetadata(true));

        public static readonly DependencyProperty FilterProperty =
            DependencyProperty.Register("Filter", typeof(string), typeof(FilePicker));

        public static readonly DependencyProperty IsFileSelectionRequiredProperty =
            DependencyProperty.Register("IsFileSelectionRequired", typeof(bool), typeof(FilePicker));

        #endregion

        #region Ctor

        public FilePicker()
        {
            InitializeComponent();
            // Both can-execute methods return true, so the commands are always enabled.
            ClearFilePathCommand = new DelegateCommandEx(ClearFilePathCommandExecute, ClearFilePathCommandCanExecute, false);
            ChooseFileCommand = new DelegateCommandEx(ChooseFileCommandExecute, ChooseFileCommandCanExecute, false);

            //handle enter key as there is no way to set focus from View to ViewModel to get the new entered value
            KeyDown += HandleKeyDown;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Plain properties, set once in the constructor, that raise no change notification.
        /// </summary>
        public ICommand ClearFilePathCommand { get; set; }
        public ICommand ChooseFileCommand { get; set; }

        public string FileNameWithPath
        {
            get
            {
                return (string)GetValue(FileNameWithPathProperty);
            }
            set
            {
                SetValue(FileNameWithPathProperty, value);
            }
        }

        public bool CheckFileExists
        {
            get
            {
                return (bool)GetValue(CheckFileExistsProperty);
            }
            set
            {
                SetValue(CheckFileExistsProperty, value);
            }
        }

        public string Filter
        {
            get
            {
                return (string)GetValue(FilterProperty);
            }
            set
            {
                SetValue(FilterProperty, value);
            }
        }

        public bool IsFileSelectionRequired
        {
            get
            {
                return (bool)GetValue(IsFileSelectionRequiredProperty);
            }
            set
            {
                SetValue(IsFileSelectionRequiredProperty, value);
            }
        }

        #endregion

        #region Command Methods

        private bool ClearFilePathCommandCanExecute()
        {
            return true;
        }

        private void ClearFilePathCommandExecute()
        {
            // Clears the path to an empty string rather than null.
            FileNameWithPath = string.Empty;
        }

        private bool ChooseFileCommandCanExecute()
        {
            return true;
        }

        private void ChooseFileCommandExecute()
        {
            if (_openFileDialog == null)
            {
                _openFileDialog = new OpenFileDialog();
            }
            _openFileDialog.CheckFileExists = CheckFileExists;

            // An empty or null Filter leaves the dialog's previous filter in place.
            if (string.IsNullOrEmpty(Filter) == false)
            {
                _openFileDialog.Filter = Filter;
            }

            if (string.IsNullOrEmpty(FileNameWithPath) == false)
            {
                string directory = Path.GetDirectoryName(FileNameWithPath);
                // The initial folder changes only when the current path has a directory part that
                // exists; otherwise the dialog keeps its previous folder.
                if (string.IsNullOrEmpty(directory) == false && Directory.Exists(directory))
                {
                    _openFileDialog.InitialDirectory = directory;
                }
            }

            // Clearing the name stops the previous selection from filling in the dialog's
            // file-name box.
            _openFileDialog.FileName = null;//reset.
            bool? dialogResult = _openFileDialog.ShowDialog();
            // ShowDialog returns false or null when the user cancels, and the bound path is then
            // left unchanged.
            if (dialogResult == true)
            {
                FileNameWithPath = _openFileDialog.FileName;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// A null EditValue sets FileNameWithPath to null when Return is pressed.
        /// </summary>
        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                //handle enter key as there is no way to set focus from View to ViewModel to get the new entered value
                FileNameWithPath = ButtonEdit.EditValue?.ToString();
            }
        }

        #endregion
    }
}
