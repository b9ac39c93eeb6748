using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Administration.Views.Resources;
using Fenrario.Apex.Client.WPF.Modules.Administration.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    /// <summary>
    /// View model for modifying pre-filled driver duty status comment.
    /// </summary>
    public class HosPrefillCommentViewModel : BaseDialogViewModel, IHosPrefillCommentViewModel
    {
        #region Fields

        /// <summary>
        /// Check box states; each setter also raises IsCommentVisible and IsForDescriptor, which
        /// are derived from them.
        /// </summary>
        private bool _isForOnDuty;

        private bool _isForOffDuty;

        private bool _isForSleeperBerth;

        private bool _isForMobileRemarks;

        private bool _isForEditingComments;

        /// <summary>
        /// The enable flags decide which check boxes count: a type that is checked while its
        /// section is disabled is dropped by PrepareItem, IsCommentVisible and IsForDescriptor.
        /// </summary>
        private bool _enablePrefilledDriverDutyStatusComments;

        private bool _enablePrefilledHostEditorComments;

        private bool _enablePrefilledMobileEditorComments;

        private bool _enablePrefilledMobileRemarksComments;

        private string _value;

        /// <summary>
        /// Snapshots taken by UpdateInitialValues; Validate uses InitialValue so that a value can
        /// be saved unchanged even though it is already in PrefillComments.
        /// </summary>
        private string _initialValue;

        private string _initialIsForDescriptor;

        /// <summary>
        /// The visibility flags only limit SelectAllCommand; PrepareItem does not look at them.
        /// </summary>
        private bool _isEditingCommentsVisible;

        private bool _isMobileRemarksVisible;

        private bool _isDutyStatusVisible;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the HosPrefillCommentViewModel class.
        /// </summary>
        public HosPrefillCommentViewModel()
        {
            TitleInfo.Title = ProjectResources.PredefinedCommentCaption;

            InitializeCommands();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Populates the view model.
        /// </summary>
        /// <param name="item">Item to be populated in a view model.</param>
        public void Populate(HosPrefillComment item)
        {
            // A null item clears every box and sets an empty value, which is also what Cancel
            // restores when InitialComment is null.
            if (item != null)
            {
                IsForOnDuty = item.CommentTypes.Contains(HosPrefillComment.CommentType.OnDuty);
                IsForOffDuty = item.CommentTypes.Contains(HosPrefillComment.CommentType.OffDuty);
                IsForSleeperBerth = item.CommentTypes.Contains(HosPrefillComment.CommentType.SleeperBerth);
                IsForMobileRemarks = item.CommentTypes.Contains(HosPrefillComment.CommentType.MobileRemarks);
                IsForEditingComments = item.CommentTypes.Contains(HosPrefillComment.CommentType.EditingComments);
                Value = item.Value;
            }
            else
            {
                IsForOnDuty = false;
                IsForOffDuty = false;
                IsForSleeperBerth = false;
                IsForMobileRemarks = false;
                IsForEditingComments = false;
                Value = string.Empty;
            }

            // The snapshot comes after every setter has run, so it reflects the populated state.
            UpdateInitialValues();
        }

        /// <summary>
        /// Prepares the item based on data from view model.
        /// </summary>
        /// <param name="item">Item to be populated with the values from the view model.</param>
        public void PrepareItem(ref HosPrefillComment item)
        {
            // CommentTypes is rebuilt from scratch in the order OnDuty, OffDuty, SleeperBerth,
            // MobileRemarks, EditingComments; item must not be null, and it is modified but never
            // reassigned.
            var commentTypes = new List<HosPrefillComment.CommentType>();

            if (EnablePrefilledDriverDutyStatusComments && IsForOnDuty)
            {
                commentTypes.Add(HosPrefillComment.CommentType.OnDuty);
            }

            if (EnablePrefilledDriverDutyStatusComments && IsForOffDuty)
            {
                commentTypes.Add(HosPrefillComment.CommentType.OffDuty);
            }

            if (EnablePrefilledDriverDutyStatusComments && IsForSleeperBerth)
            {
                commentTypes.Add(HosPrefillComment.CommentType.SleeperBerth);
            }

            if (EnablePrefilledMobileRemarksComments && IsForMobileRemarks)
            {
                commentTypes.Add(HosPrefillComment.CommentType.MobileRemarks);
            }

            // EditingComments is kept when either host or mobile editor comments are enabled.
            if ((EnablePrefilledHostEditorComments || EnablePrefilledMobileEditorComments) && IsForEditingComments)
            {
                commentTypes.Add(HosPrefillComment.CommentType.EditingComments);
            }

            item.CommentTypes = commentTypes.ToArray();
            item.Value = Value;
        }

        /// <summary>
        /// Update the initial value fields.
        /// </summary>
        public void UpdateInitialValues()
        {
            // InitialIsForDescriptor also depends on the enable flags, so set them before calling
            // this.
            InitialValue = Value;
            InitialIsForDescriptor = IsForDescriptor;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets collection of all available prefill comments.
        /// </summary>
        public HosPrefillComment[] PrefillComments { get; set; }

        /// <summary>
        /// CancelExecute restores from this; null restores an empty form.
        /// </summary>
        public HosPrefillComment InitialComment { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether prefill host comments is enabled.
        /// </summary>
        public bool EnablePrefilledHostEditorComments
        {
            get
            {
                return _enablePrefilledHostEditorComments;
            }
            set
            {
                if (_enablePrefilledHostEditorComments != value)
                {
                    _enablePrefilledHostEditorComments = value;
                    OnPropertyChanged("EnablePrefilledHostEditorComments");
                    OnPropertyChanged("IsCommentVisible");
                    OnPropertyChanged("IsForDescriptor");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether prefill mobile comments is enabled.
        /// </summary>
        public bool EnablePrefilledMobileEditorComments
        {
            get
            {
                return _enablePrefilledMobileEditorComments;
            }
            set
            {
                if (_enablePrefilledMobileEditorComments != value)
                {
                    _enablePrefilledMobileEditorComments = value;
                    OnPropertyChanged("EnablePrefilledMobileEditorComments");
                    OnPropertyChanged("IsCommentVisible");
                    OnPropertyChanged("IsForDescriptor");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether prefill remarks comments is enabled.
        /// </summary>
        public bool EnablePrefilledDriverDutyStatusComments
        {
            get
            {
                return _enablePrefilledDriverDutyStatusComments;
            }
            set
            {
                if (_enablePrefilledDriverDutyStatusComments != value)
                {
                    _enablePrefilledDriverDutyStatusComments = value;
                    OnPropertyChanged("EnablePrefilledDriverDutyStatusComments");
                    OnPropertyChanged("IsCommentVisible");
                    OnPropertyChanged("IsForDescriptor");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether prefill mobile remark comments is enabled.
        /// </summary>
        public bool EnablePrefilledMobileRemarksComments
        {
            get
            {
                return _enablePrefilledMobileRemarksComments;
            }
            set
            {
                if (_enablePrefilledMobileRemarksComments != value)
                {
                    _enablePrefilledMobileRemarksComments = value;
                    OnPropertyChanged("EnablePrefilledMobileRemarksComments");
                    OnPropertyChanged("IsCommentVisible");
                    OnPropertyChanged("IsForDescriptor");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating visibility of the "Editing comments" check box.
        /// </summary>
        public bool IsEditingCommentsVisible
        {
            get
            {
                return _isEditingCommentsVisible;
            }
            set
            {
                if (_isEditingCommentsVisible != value)
                {
                    _isEditingCommentsVisible = value;
                    OnPropertyChanged("IsEditingCommentsVisible");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating visibility of the "Mobile remarks" check box.
        /// </summary>
        public bool IsMobileRemarksVisible
        {
            get
            {
                return _isMobileRemarksVisible;
            }
            set
            {
                if (_isMobileRemarksVisible != value)
                {
                    _isMobileRemarksVisible = value;
                    OnPropertyChanged("IsMobileRemarksVisible");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating visibility of the group of "duty status" check boxes.
        /// </summary>
        public bool IsDutyStatusVisible
        {
            get
            {
                return _isDutyStatusVisible;
            }
            set
            {
                if (_isDutyStatusVisible != value)
                {
                    _isDutyStatusVisible = value;
                    OnPropertyChanged("IsDutyStatusVisible");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating visibility of the comments.
        /// </summary>
        public bool IsCommentVisible
        {
            get
            {
                // Uses the same conditions as PrepareItem: true when at least one type would be
                // saved.
                return (EnablePrefilledDriverDutyStatusComments && IsForOnDuty) ||
                    (EnablePrefilledDriverDutyStatusComments && IsForOffDuty) ||
                    (EnablePrefilledDriverDutyStatusComments && IsForSleeperBerth) ||
                    ((EnablePrefilledHostEditorComments || EnablePrefilledMobileEditorComments) && IsForEditingComments) ||
                    (EnablePrefilledMobileRemarksComments && IsForMobileRemarks);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether "for on duty" check box is checked.
        /// </summary>
        public bool IsForOnDuty
        {
            get
            {
                return _isForOnDuty;
            }
            set
            {
                if (_isForOnDuty != value)
                {
                    _isForOnDuty = value;
                    OnPropertyChanged("IsForOnDuty");
                    OnPropertyChanged("IsCommentVisible");
                    OnPropertyChanged("IsForDescriptor");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether "for off duty" check box is checked.
        /// </summary>
        public bool IsForOffDuty
        {
            get
            {
                return _isForOffDuty;
            }
            set
            {
                if (_isForOffDuty != value)
                {
                    _isForOffDuty = value;
                    OnPropertyChanged("IsForOffDuty");
                    OnPropertyChanged("IsCommentVisible");
                    OnPropertyChanged("IsForDescriptor");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether "for sleeper berth" check box is checked.
        /// </summary>
        public bool IsForSleeperBerth
        {
            get
            {
                return _isForSleeperBerth;
            }
            set
            {
                if (_isForSleeperBerth != value)
                {
                    _isForSleeperBerth = value;
                    OnPropertyChanged("IsForSleeperBerth");
                    OnPropertyChanged("IsCommentVisible");
                    OnPropertyChanged("IsForDescriptor");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether "mobile remarks" check box is checked.
        /// </summary>
        public bool IsForMobileRemarks
        {
            get
            {
                return _isForMobileRemarks;
            }
            set
            {
                if (_isForMobileRemarks != value)
                {
                    _isForMobileRemarks = value;
                    OnPropertyChanged("IsForMobileRemarks");
                    OnPropertyChanged("IsCommentVisible");
                    OnPropertyChanged("IsForDescriptor");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether "for editing comments" check box is checked.
        /// </summary>
        public bool IsForEditingComments
        {
            get
            {
                return _isForEditingComments;
            }
            set
            {
                if (_isForEditingComments != value)
                {
                    _isForEditingComments = value;
                    OnPropertyChanged("IsForEditingComments");
                    OnPropertyChanged("IsCommentVisible");
                    OnPropertyChanged("IsForDescriptor");
                }
            }
        }

        /// <summary>
        /// Gets or sets value of pre-filled message.
        /// </summary>
        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                if (_value != value)
                {
                    _value = value;
                    OnPropertyChanged("Value");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating descriptor of predefined comment display configuration.
        /// </summary>
        public string IsForDescriptor
        {
            get
            {
                // Captions are joined with a comma and a space; when none counts, the result is an
                // empty string.
                var strings = new List<string>();

                if (EnablePrefilledDriverDutyStatusComments && IsForOnDuty)
                {
                    strings.Add(HosPrefillCommentView.OnDutyCaption);
                }

                if (EnablePrefilledDriverDutyStatusComments && IsForOffDuty)
                {
                    strings.Add(HosPrefillCommentView.OffDutyCaption);
                }

                if (EnablePrefilledDriverDutyStatusComments && IsForSleeperBerth)
                {
                    strings.Add(HosPrefillCommentView.SleeperBerthCaption);
                }

                // EditingComments comes before MobileRemarks here, which is the reverse of
                // PrepareItem.
                if ((EnablePrefilledHostEditorComments || EnablePrefilledMobileEditorComments) && IsForEditingComments)
                {
                    strings.Add(HosPrefillCommentView.EditingCommentsCaption);
                }

                if (EnablePrefilledMobileRemarksComments && IsForMobileRemarks)
                {
                    strings.Add(HosPrefillCommentView.MobileRemarksCaption);
                }

                return string.Join(", ", strings);
            }
        }

        /// <summary>
        /// Gets or sets the initial value for comparison.
        /// </summary>
        public string InitialValue
        {
            get
            {
                return _initialValue;
            }
            set
            {
                if (_initialValue != value)
                {
                    _initialValue = value;
                    OnPropertyChanged("InitialValue");
                }
            }
        }

        /// <summary>
        /// Gets or sets the initial is for descriptor for comparison.
        /// </summary>
        public string InitialIsForDescriptor
        {
            get
            {
                return _initialIsForDescriptor;
            }
            set
            {
                if (_initialIsForDescriptor != value)
                {
                    _initialIsForDescriptor = value;
                    OnPropertyChanged("InitialIsForDescriptor");
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether at least one comment type is selected.
        /// </summary>
        public bool HasOneCommentTypeSelected
        {
            get
            {
                // Counts checked boxes whatever the enable flags are, unlike IsCommentVisible.
                return IsForOnDuty || IsForOffDuty || IsForSleeperBerth || IsForMobileRemarks || IsForEditingComments;
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Gets or sets the command for selecting all check boxes.
        /// </summary>
        public ICommand SelectAllCommand { get; set; }

        /// <summary>
        /// Gets or sets the command for saving view model.
        /// </summary>
        public ICommand SaveCommand { get; set; }

        /// <summary>
        /// Gets or sets the command for cancelling view model modifications.
        /// </summary>
        public ICommand CancelCommand { get; set; }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when valid data entered and "Save" command is executed.
        /// </summary>
        public event EventHandler RequestCloseSuccess;

        #endregion

        #region Methods

        /// <summary>
        /// Returns validation result.
        /// </summary>
        public override ValidationResult Validate()
        {
            // The bounds are inclusive: 4 and 60 characters pass, 3 and 61 fail. Value must not be
            // null here.
            if (Value.Length < 4 || Value.Length > 60)
            {
                return new ValidationResult(false, HosPrefillCommentView.Between4And60CharactersCaption);
            }

            // Checks run in order, and only the first failure is reported.
            if (!HasOneCommentTypeSelected)
            {
                return new ValidationResult(false, HosPrefillCommentView.AtLeastOneCommentTypeCaption);
            }

            // The duplicate check is skipped while Value equals InitialValue, so an existing
            // comment can be saved unchanged; == compares ordinally and is case-sensitive.
            if (Value != InitialValue && PrefillComments.Any(c => c.Value == Value))
            {
                return new ValidationResult(false, HosPrefillCommentView.DuplicateItemCaption);
            }

            return new ValidationResult(true, null);
        }

        /// <summary>
        /// Handles request close success event invocation.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected virtual void OnRequestCloseSuccess(EventArgs e)
        {
            // With no subscribers this does nothing.
            RequestCloseSuccess?.Invoke(this, e);
        }

        /// <summary>
        /// Initializes view model commands.
        /// </summary>
        private void InitializeCommands()
        {
            SelectAllCommand = new DelegateCommandEx(SelectAllExecute, SelectAllCanExecute, true);
            SaveCommand = new DelegateCommandEx(SaveExecute, SaveCanExecute, true);
            CancelCommand = new DelegateCommandEx(CancelExecute, CancelCanExecute, true);
        }

        /// <summary>
        /// Returns a value indicating whether command could be executed.
        /// </summary>
        private bool SelectAllCanExecute(object dialog)
        {
            return true;
        }

        /// <summary>
        /// Selects all check boxes.
        /// </summary>
        private void SelectAllExecute(object dialog)
        {
            // Only visible groups are checked, so select-all never adds a hidden type.
            if (IsDutyStatusVisible)
            {
                IsForOnDuty = true;
                IsForOffDuty = true;
                IsForSleeperBerth = true;
            }

            if (IsMobileRemarksVisible)
            {
                IsForMobileRemarks = true;
            }

            if (IsEditingCommentsVisible)
            {
                IsForEditingComments = true;
            }
        }

        /// <summary>
        /// Returns a value indicating whether command could be executed.
        /// </summary>
        private bool SaveCanExecute(object dialog)
        {
            return IsValid;
        }

        /// <summary>
        /// Saves data from view model and closes dialog.
        /// </summary>
        private void SaveExecute(object dialog)
        {
            // The snapshot is taken before notifying, so listeners see the saved state;
            // RequestCloseSuccess fires with null args before the dialog closes.
            UpdateInitialValues();

            OnRequestCloseSuccess(null);
            FireRequestClose(dialog);
        }

        /// <summary>
        /// Returns a value indicating whether command could be executed.
        /// </summary>
        private bool CancelCanExecute(object dialog)
        {
            return true;
        }

        /// <summary>
        /// Cancels view model modifications and closes dialog.
        /// </summary>
        private void CancelExecute(object dialog)
        {
            // Edits are discarded by repopulating from InitialComment, not from the InitialValue
            // snapshot.
            Populate(InitialComment);
            FireRequestClose(dialog);
        }
        #endregion
    }
}
