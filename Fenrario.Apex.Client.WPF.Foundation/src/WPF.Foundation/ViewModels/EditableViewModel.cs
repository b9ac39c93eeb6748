using System.Collections.Generic;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Foundation.ViewModels
{
    /// <summary>
    /// View model that must inform its owner that changes have been made.
    /// </summary>
    public abstract class EditableViewModel : BaseViewModel, IEditableViewModel
    {
        #region Private Variables

        private bool _hasUnsavedChanges;
        /// <summary>
        /// True at the start, so the first read of IsValid runs Validate.
        /// </summary>
        private bool _needsValidation = true;
        private string _validationErrorString;
        private string _validationInfoString;
        private bool _isBusy;
        private bool _isValid = true;

        #endregion Private Variables

        #region Constructors
        /// <summary>
        /// Default constructor, initializes default values and a list for child view models.
        /// </summary>
        protected EditableViewModel()
        {
            // This goes through the setter, whose overload neither marks changes nor asks for
            // validation, so a new view model starts without unsaved changes.
            ValidationErrorString = "";
            ChildViewModels = new List<IEditableViewModel>();
        }
        /// <summary>
        /// Specialize constructor used by the title subclass, initializes default values and a list for child view models.
        /// </summary>
        /// <param name="titleInfo"></param>
        protected EditableViewModel(ITitleViewModel titleInfo): base(titleInfo)
        {
            ValidationErrorString = "";
            ChildViewModels = new List<IEditableViewModel>();
        }

        #endregion Constructors

        #region IViewModelSupportsValidation

        /// <summary>
        /// Empty validate implementation (always valid), override for viewmodels that need validation checking.
        /// </summary>
        /// <returns>The result of the validation.</returns>
        public virtual ValidationResult Validate()
        {
            return new ValidationResult(true, null);
        }
        #endregion IViewModelSupportsValidation

        #region Properties

        /// <summary>
        /// Accessor property for ChildViewModels.
        /// </summary>
        protected List<IEditableViewModel> ChildViewModels { get; set; }

        #endregion Properties

        #region Protected Methods

        /// <summary>
        /// Called when a property of the view model has been changed.
        /// </summary>
        /// <param name="propertyName">Name of the property changed.</param>
        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // Every notification through this overload marks the model changed and due for
            // validation. The model's own bookkeeping properties use the three-argument overload
            // with false, false, so they never mark it again.
            base.OnPropertyChanged(propertyName);

            HasUnsavedChanges = true;
            NeedsValidation = true;
        }

        /// <summary>
        /// Lets a property notify without marking unsaved changes (saveChanges false) or without
        /// forcing a new validation (needsValidation false).
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName, bool saveChanges, bool needsValidation = true)
        {
            base.OnPropertyChanged(propertyName);

            if (saveChanges)
            {
                HasUnsavedChanges = true;
            }

            if (needsValidation)
            {
                NeedsValidation = true;
            }
        }

        /// <summary>
        /// Called when the property that the expression names (() => this.Property) has been changed.
        /// </summary>
        protected void OnPropertyChanged<T>(System.Linq.Expressions.Expression<System.Func<T>> propertyExpression, bool saveChanges, bool needsValidation = true)
        {
            // The body must be a member access; for example, () => Name gives "Name". Any other
            // body throws InvalidCastException.
            OnPropertyChanged(((System.Linq.Expressions.MemberExpression)propertyExpression.Body).Member.Name, saveChanges, needsValidation);
        }

        /// <summary>
        /// Checks the validation and updates the member variables accordingly.
        /// </summary>
        protected void CheckValidity()
        {
            // Validate runs only when something changed since the last check. Otherwise the cached
            // results stay.
            if (NeedsValidation)
            {
                ValidationResult validationResult = Validate();
                IsValid = validationResult.IsValid;
                ValidationErrorString = validationResult.IsValid ? "" : validationResult.ErrorContent.ToString();
                // Clearing the flag also clears every child's flag, so the children count as
                // validated along with the parent.
                NeedsValidation = false;

                // A valid result may still carry content. It is shown as information rather than
                // as an error.
                if (validationResult != null && validationResult.ErrorContent != null && validationResult.IsValid)
                    ValidationInfoString = validationResult.ErrorContent.ToString();
                else
                    ValidationInfoString = string.Empty;
            }
        }
        #endregion Protected Methods

        #region Public Properties

        /// <summary>
        /// Textual representation of the validation error.
        /// </summary>
        public virtual string ValidationErrorString
        {
            get { return _validationErrorString; }
            protected set
            {
                if (_validationErrorString != value)
                {
                    _validationErrorString = value;
                    OnPropertyChanged("ValidationErrorString", false, false);
                }
            }
        }

        /// <summary>
        /// Validation Information string.
        /// </summary>
        public virtual string ValidationInfoString
        {
            get {
                // While the model is invalid, information is hidden even when one is stored.
                if (_isValid)
                    return _validationInfoString;
                else
                    return string.Empty;
            }
            protected set
            {
                if (_validationInfoString != value)
                {
                    _validationInfoString = value;                  
                    OnPropertyChanged("ValidationInfoString", false, false);
                }
            }
        }
        /// <summary>
        /// Accessor property for IsValid
        /// </summary>
        public bool IsValid
        {
            get
            {
                // Reading IsValid can run Validate and raise change notifications for IsValid and
                // for both validation strings.
                CheckValidity();
                return _isValid;
            }
            private set
            {
                if (_isValid != value)
                {
                    _isValid = value;
                    OnPropertyChanged("IsValid", false, false);
                }
            }
        }
        #endregion Public Properties

        #region IEditableViewModel Members
        /// <summary>
        /// Accessor property for HasUnsavedChanges
        /// </summary>
        public bool HasUnsavedChanges
        {
            get
            {
                // If any child has changes, this parent also has unsaved changes.
                foreach (IEditableViewModel childViewModel in ChildViewModels)
                {
                    if (childViewModel.HasUnsavedChanges == true)
                    {
                        return true;
                    }
                }
                return _hasUnsavedChanges;
            }
            set
            {
                // If resetting this parent's changes, reset all of it's childen's changes.
                if (!value)
                {
                    foreach (IEditableViewModel childViewModel in ChildViewModels)
                    {
                        childViewModel.HasUnsavedChanges = false;
                    }
                }
                // Setting true marks only this model, and the children keep their own flags. The
                // notification is raised only when this model's own flag changes, never for a
                // child's.
                if (_hasUnsavedChanges != value)
                {
                    _hasUnsavedChanges = value;
                    OnPropertyChanged("HasUnsavedChanges", false, false);
                }
            }
        }

        /// <summary>
        /// Raises no change notification. Children count here the same way as in HasUnsavedChanges.
        /// </summary>
        public virtual bool NeedsValidation
        {
            get {
                // If any of the childs needs validation, then the parent also needs validation
                foreach (IEditableViewModel childViewModel in ChildViewModels) {
                    if (childViewModel.NeedsValidation)
                    {
                        return true;
                    }
                }
                return _needsValidation;
            }
            set {
                if (!value)
                {
                    foreach (IEditableViewModel childViewModel in ChildViewModels)
                    {
                        childViewModel.NeedsValidation = false;
                    }
                }
                if (_needsValidation != value)
                {
                    _needsValidation = value;
                }
            }
        }

        /// <summary>
        /// Accessor for IsBusy, to inform all viewmodels and views 
        /// that something is going on.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }
            set
            {
                if (IsBusy != value)
                {
                    _isBusy = value;
                    OnPropertyChanged("IsBusy", false, false);
                }
            }
        }
        #endregion IEditableViewModel Members

        #region Public Methods
        /// <summary>
        /// Adds a child viewmodel to the view model.
        /// </summary>
        /// <param name="childViewModel">Child view model to add.</param>
        public void AddChild(IEditableViewModel childViewModel)
        {
            if (childViewModel != null)
            {
                // Duplicates are not checked, so the same child can be added twice.
                ChildViewModels.Add(childViewModel);
            }
        }

        /// <summary>
        /// Removes a child viewmodel from the view model.
        /// </summary>
        /// <param name="childViewModel"></param>
        public void RemoveChild(IEditableViewModel childViewModel)
        {
            if (childViewModel != null)
            {
                // Removes only the first occurrence.
                ChildViewModels.Remove(childViewModel);
            }
        }

        /// <summary>
        /// Clears the child view models.
        /// </summary>
        public void ClearChildViewModels()
        {
            if (ChildViewModels != null)
            {
                ChildViewModels.Clear();
            }
        }
        #endregion Public Methods
    }
}
