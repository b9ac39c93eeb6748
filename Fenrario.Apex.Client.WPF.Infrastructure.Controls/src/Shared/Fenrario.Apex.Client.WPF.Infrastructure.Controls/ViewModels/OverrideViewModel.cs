/*
 * Keeps one overridable setting of a view model in step with a source model value, using
 * reflection to track whether the view model has moved away from that value. It stores the result
 * as a bool on a separate flag object. Copy creates instances that share this instance's source
 * model and flag object, resolves the property paths, and subscribes to the target view model's
 * PropertyChanged when it assigns the target property. When the tracked property changes to a
 * value that differs from the source value, the flag is set. The undo command writes the source
 * value back and clears the flag. The target view model must be assigned before its property,
 * because the subscription happens in the property's setter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels
{
    /// <summary>
    /// Helper class for handling override settings in a view model
    /// </summary>
    /// <remarks>
    ///   Use <see cref="OverrideViewModel.Copy(IBaseViewModel,string,string,string,bool)"/> to create a new override control.
    ///   Use <see cref="IsOverriddenFlags"/> to define where the value of this overridable setting is toggled in the view. Example: <c>viewModel.IsOverriddenFlags = this;</c>
    /// </remarks>
    public class OverrideViewModel : BaseViewModel {
        private IBaseViewModel _targetViewModel;
        private PropertyInfo _targetViewModelProperty;
        private UndoOverrideCommand _undoCommand;
        private bool _isVisibilityCollapsedOnInherited;

        /// <summary>
        /// Shared instance with no source model, so IsOverridden is false and UndoButtonVisibility
        /// is Collapsed.
        /// </summary>
        public static readonly OverrideViewModel NotOverridableViewModel = new OverrideViewModel();

        /// <summary>
        /// Defaults to Collapsed for an inherited value, unlike the Copy overloads, which default
        /// to true and so give Hidden.
        /// </summary>
        public OverrideViewModel() {
            Copies = new List<OverrideViewModel>();
            IsVisibilityHiddenWhenInherited = false;
        }

        /// <summary>
        /// Sets only the three objects; the property and paths stay null until Copy fills them in,
        /// so an instance built this way alone tracks no changes.
        /// </summary>
        public OverrideViewModel(IBaseViewModel targetViewModel, object sourceModel, object isOverriddenFlags) : this() {
            TargetViewModel = targetViewModel;
            SourceModel = sourceModel;
            IsOverriddenFlags = isOverriddenFlags;
        }

        public bool IsVisibilityHiddenWhenInherited {
            get { return _isVisibilityCollapsedOnInherited; }
            set {
                _isVisibilityCollapsedOnInherited = value;
                OnPropertyChanged("UndoButtonVisibility");
            }
        }

        /// <summary>
        /// Hidden keeps the button's layout space while the value is inherited; Collapsed removes
        /// it.
        /// </summary>
        public Visibility UndoButtonVisibility {
            get {
                if (IsOverridden) {
                    return Visibility.Visible;
                }
                return IsVisibilityHiddenWhenInherited ? Visibility.Hidden : Visibility.Collapsed;
            }
        }

        public bool IsOverridden {
            // Returns false without reading the flag object when no source model is set; otherwise
            // the value at the flag path must be a bool or the cast throws.
            get { return IsSourceSet && (bool) IsOverriddenFlags.GetPropertyValue(IsOverriddenFlagPath); }
            set
            {
                IsOverriddenFlags.SetPropertyValue(IsOverriddenFlagPath, value);
                OnPropertyChanged("IsOverridden");
                OnPropertyChanged("UndoButtonVisibility");
            }
        }

        public bool IsSourceSet {
            get { return SourceModel != null; }
        }
        /// <summary>
        /// Without a source path, reads the source model at the flag path, which resolves the same
        /// property chain against a different object.
        /// </summary>
        public object SourceModelValue {
            get {
                if (SourceModelPath != null) {
                    return SourceModel.GetPropertyValue(SourceModelPath);
                }
                return SourceModel.GetPropertyValue(IsOverriddenFlagPath);
            }
        }

        /// <summary>
        /// Both reads and writes go through reflection on every access, so each comparison sees the
        /// current value.
        /// </summary>
        public object TargetViewModelValue {
            get { return TargetViewModelProperty.GetValue(TargetViewModel, null); }
            private set { TargetViewModelProperty.SetValue(TargetViewModel, value, null); }
        }

        /// <summary>
        /// Created on first access and reused after that.
        /// </summary>
        public ICommand UndoCommand {
            get {
                if (_undoCommand == null) {
                    _undoCommand = new UndoOverrideCommand(this);
                }
                return _undoCommand;
            }
        }

        public object IsOverriddenFlags { get; set; }

        /// <summary>
        /// Assigning this subscribes to the current target view model's changes, so TargetViewModel
        /// must already be set.
        /// </summary>
        private PropertyInfo TargetViewModelProperty {
            get { return _targetViewModelProperty; }
            set {
                _targetViewModelProperty = value;
                if (TargetViewModel != null) {
                    TargetViewModel.PropertyChanged +=OverriddenViewModel_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Replacing the target detaches the handler from the previous one; the new target is only
        /// attached when TargetViewModelProperty is next assigned.
        /// </summary>
        private IBaseViewModel TargetViewModel {
            get { return _targetViewModel; }
            set {
                if (_targetViewModel != null) {
                    _targetViewModel.PropertyChanged -= OverriddenViewModel_PropertyChanged;
                }
                _targetViewModel = value;
            }
        }

        private object SourceModel { get; set; }
        private IEnumerable<PropertyInfo> SourceModelPath { get; set; }

        private IEnumerable<PropertyInfo> IsOverriddenFlagPath { get; set; }

        /// <summary>
        /// List of copies of this VM to keep track of for syncing up properties
        /// </summary>
        public List<OverrideViewModel> Copies { get; set; }

        /// <summary>
        /// The copy receives only the target, the source and the flag object, not the property or
        /// the paths, so it does not track changes.
        /// </summary>
        public OverrideViewModel Copy(IBaseViewModel targetViewModel) {
            var copy = new OverrideViewModel(targetViewModel, SourceModel, IsOverriddenFlags);

            Copies.Add(copy);

            return copy;
        }

        public OverrideViewModel Copy(string targetViewModelProperty, string isOverriddenFlagPath, string sourceModelPath = null, bool isVisibilityHiddenWhenInherited = true) {
            return Copy(TargetViewModel, targetViewModelProperty, isOverriddenFlagPath, sourceModelPath,
                isVisibilityHiddenWhenInherited);
        }

        /// <summary>
        /// An unknown property name throws even when no source model is set, and this check runs
        /// before the copy is created and added to Copies.
        /// </summary>
        public OverrideViewModel Copy(IBaseViewModel targetViewModel, string targetViewModelProperty, string isOverriddenFlagPath, string sourceModelPath = null, bool isVisibilityHiddenWhenInherited = true) {
            var property = targetViewModel.GetType().GetProperty(targetViewModelProperty);
            if (property == null) {
                throw new ArgumentException(string.Format("{0} is not a property of TargetViewModel", targetViewModelProperty));
            }
            var copy = new OverrideViewModel(targetViewModel, SourceModel, IsOverriddenFlags);

            Copies.Add(copy);

            // For items where the source is not set, just leave them.
            if (copy.SourceModel != null) {
                copy.TargetViewModelProperty = property;
                copy.IsOverriddenFlagPath = IsOverriddenFlags.GetProperties(isOverriddenFlagPath);
                // When no source path is given, the flag path is reused, so the source model needs
                // a property chain with the same names as the flag object.
                copy.SourceModelPath = SourceModel.GetProperties(sourceModelPath ?? isOverriddenFlagPath);
                copy.IsVisibilityHiddenWhenInherited = isVisibilityHiddenWhenInherited;
            }

            return copy;
        }

        /// <summary>
        /// Only view models that implement IEditableViewModel are marked; others are left as they
        /// are.
        /// </summary>
        public void NotifyUnsavedChanges() {
            var viewModel = TargetViewModel as IEditableViewModel;
            if (viewModel != null) {
                viewModel.HasUnsavedChanges = true;
            }
        }

        /// <summary>
        /// Ignores changes to any other property of the target view model.
        /// </summary>
        private void OverriddenViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            if (e.PropertyName != TargetViewModelProperty.Name) { 
                return;
            }
            // Reference equality covers both values being null or both being the same instance.
            if (TargetViewModelValue == SourceModelValue) {
                return;
            }
            // Equals handles boxed values, such as two separately boxed integers 5, which are
            // different references but compare equal.
            if (TargetViewModelValue != null && TargetViewModelValue.Equals(SourceModelValue)){
                return;
            }
            // Skips the setter when the flag is already on, so IsOverridden and
            // UndoButtonVisibility change notifications are not raised again.
            if (IsOverridden) {
                return;
            }

            IsOverridden = true;
        }

        private class UndoOverrideCommand : ICommand {
            private readonly OverrideViewModel _viewModel;

            public UndoOverrideCommand(OverrideViewModel viewModel) {
                _viewModel = viewModel;
            }

            public event EventHandler CanExecuteChanged;
            
            /// <summary>
            /// Always returns true; Execute itself does nothing when the setting is not overridden.
            /// </summary>
            public bool CanExecute(object parameter) {
                return true;
            }

            public void Execute(object parameter) {
                if (!_viewModel.IsOverridden) {
                    return;
                }
                // The value is written while the flag is still true, so any PropertyChanged the
                // target raises for it returns early in the handler before the flag is cleared.
                _viewModel.TargetViewModelValue = _viewModel.SourceModelValue;
                _viewModel.IsOverridden = false;
                _viewModel.NotifyUnsavedChanges();
            }

            protected void OnCanExecuteChanged() {
                if (CanExecuteChanged != null) {
                    CanExecuteChanged(this, EventArgs.Empty);
                }
            }
        }
    }
}
