/*
 * Keeps one status view model per registered WPF view and feeds the shell's status bar view model
 * with whichever one is current. The current entry is the latest registered view, the last focused
 * view that opted into focus tracking, or a view selected explicitly. Unregistering the current
 * view falls back to a default view model resolved at construction. Status text and progress bar
 * changes run through ThreadHelper.RunOnUIAndWait and apply either to one view or to every
 * registered view whose DataContext is a given view model. ViewModel must be set before
 * UnregisterView or SelectView, which use it without a null check.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class ApplicationStatusService : IApplicationStatusService
    {
        /// <summary>
        /// Holds a reference to each registered view and its status view model until UnregisterView
        /// removes it.
        /// </summary>
        private Dictionary<FrameworkElement, IViewStatusViewModel> _statusDictionary;
        private IUnityContainer _container;

        private IViewStatusViewModel _defaultViewModel; //update the status bar with this view model if nothing specific is selected

        public ApplicationStatusService(IUnityContainer container)
        {
            _container = container;
            _statusDictionary = new Dictionary<FrameworkElement, IViewStatusViewModel>();
            _defaultViewModel = _container.Resolve<IViewStatusViewModel>();
        }

        /// <summary>
        /// Attached only to views registered with displayWithFocus true, so focusing other views
        /// leaves the current status untouched.
        /// </summary>
        private void view_GotFocus(object sender, RoutedEventArgs e)
        {
            FrameworkElement view = sender as FrameworkElement;
            IViewStatusViewModel viewModel;
            if (view != null && _statusDictionary.TryGetValue(view, out viewModel))
            {
                this.ViewModel.CurrentViewViewModel = viewModel;
            }
        }

        /// <summary>
        /// A second registration of the same view is ignored, keeping the first view model and its
        /// focus setting.
        /// </summary>
        public void RegisterView(FrameworkElement view, bool displayWithFocus = true)
        {
            if (!_statusDictionary.ContainsKey(view))
            {
                var viewModel = _container.Resolve<IViewStatusViewModel>();
                viewModel.DisplayWithFocus = displayWithFocus;

                _statusDictionary.Add(view, viewModel);
                // A newly registered view becomes current at once, but only if the status bar view
                // model has already been assigned.
                if (this.ViewModel != null)
                {
                    this.ViewModel.CurrentViewViewModel = viewModel;
                }

                if (viewModel.DisplayWithFocus)
                {
                    view.GotFocus += view_GotFocus;
                }
            }
        }

        /// <summary>
        /// The GotFocus handler is detached only when RegisterView attached it, mirroring the
        /// DisplayWithFocus check there.
        /// </summary>
        public void UnregisterView(FrameworkElement view)
        {
            if (_statusDictionary.ContainsKey(view))
            {
                if (_statusDictionary[view].DisplayWithFocus)
                {
                    view.GotFocus -= view_GotFocus;
                }

                // Reference comparison: the default takes over only if the view being removed is
                // the one currently shown.
                if (ViewModel.CurrentViewViewModel == _statusDictionary[view])
                {
                    ViewModel.CurrentViewViewModel = _defaultViewModel;
                }

                _statusDictionary.Remove(view);
            }
        }

        /// <summary>
        /// Views that were never registered are ignored.
        /// </summary>
        public void SelectView(FrameworkElement view)
        {
            IViewStatusViewModel viewModel;
            if(_statusDictionary.TryGetValue(view, out viewModel))
            {
                ViewModel.CurrentViewViewModel = viewModel;
            }
        }

        public IApplicationStatusViewModel ViewModel
        {
            get
            {
                return _viewModel;
            }
            set
            {
                // Assigning the status bar view model resets it to the default entry, discarding
                // any view that was current; a null value throws on the next line.
                _viewModel = value;
                _viewModel.CurrentViewViewModel = _defaultViewModel; //update the status bar with this view model if nothing specific is selected
            }
        }
        private IApplicationStatusViewModel _viewModel;

        /// <summary>
        /// Blocks the caller until the UI thread has applied the change; an unregistered view is
        /// ignored.
        /// </summary>
        public void ChangeStatusForView(FrameworkElement view, string status)
        {
            ThreadHelper.RunOnUIAndWait(() =>
            {
                IViewStatusViewModel viewStatusViewModel;
                if (_statusDictionary.TryGetValue(view, out viewStatusViewModel))
                {
                    viewStatusViewModel.Status = status;
                }
            });
        }

        public void ChangeStatusForView(IBaseViewModel viewModel, string status)
        {
            ThreadHelper.RunOnUIAndWait(() =>
            {
                // DataContext is compared by reference, so several views bound to the same view
                // model all receive the status, and views bound to a different instance receive
                // nothing.
                var viewCollection = _statusDictionary.Where(kvp => (kvp.Key.DataContext == viewModel));
                if (viewCollection.Count() > 0)
                {
                    foreach (var kvp in viewCollection)
                    {
                        ChangeStatusForView(kvp.Key, status);
                    }
                }
            });
        }

        /// <summary>
        /// Enables the bar and resets it to the start of its range, e.g. minimum 0 and maximum 100
        /// leave ProgressValue at 0; cancelCommand is stored even when showCancelButton is false.
        /// </summary>
        public void StartProgressForView(FrameworkElement view, bool isIndeterminate, double minimum, double maximum, bool showCancelButton, ICommand cancelCommand)
        {
            ThreadHelper.RunOnUIAndWait(() =>
            {
                IViewStatusViewModel viewStatusViewModel;
                if (_statusDictionary.TryGetValue(view, out viewStatusViewModel))
                {
                    viewStatusViewModel.IsProgressBarEnabled = true;
                    viewStatusViewModel.ProgressBarViewModel.IsProgressBarIndeterminate = isIndeterminate;
                    viewStatusViewModel.ProgressBarViewModel.ProgressMaximum = maximum;
                    viewStatusViewModel.ProgressBarViewModel.ProgressMinimum = minimum;
                    viewStatusViewModel.ProgressBarViewModel.ProgressValue = minimum;
                    viewStatusViewModel.ShowCancelButton = showCancelButton;
                    viewStatusViewModel.CancelCommand = cancelCommand;
                }
            });
        }

        public void StartProgressForView(IBaseViewModel viewModel, bool isIndeterminate, double minimum, double maximum, bool showCancelButton, ICommand cancelCommand)
        {
            ThreadHelper.RunOnUIAndWait(() =>
            {
                // Each matching view is passed to the per-view overload, which applies the same
                // settings to that view's entry.
                var viewCollection = _statusDictionary.Where(kvp => (kvp.Key.DataContext == viewModel));
                if (viewCollection.Count() > 0)
                {
                    foreach (var kvp in viewCollection)
                    {
                        StartProgressForView(kvp.Key, isIndeterminate, minimum, maximum, showCancelButton, cancelCommand);
                    }
                }
            });
        }

        /// <summary>
        /// Hides the bar and cancel button but leaves ProgressValue and CancelCommand as they were.
        /// </summary>
        public void EndProgressForView(FrameworkElement view)
        {
            ThreadHelper.RunOnUIAndWait(() =>
            {
                IViewStatusViewModel viewStatusViewModel;
                if (_statusDictionary.TryGetValue(view, out viewStatusViewModel))
                {
                    viewStatusViewModel.IsProgressBarEnabled = false;
                    viewStatusViewModel.ShowCancelButton = false;
                }
            });
        }

        /// <summary>
        /// Ends progress for every registered view whose DataContext is this same view model
        /// instance.
        /// </summary>
        public void EndProgressForView(IBaseViewModel viewModel)
        {
            ThreadHelper.RunOnUIAndWait(() =>
            {
                var viewCollection = _statusDictionary.Where(kvp => (kvp.Key.DataContext == viewModel));
                if (viewCollection.Count() > 0)
                {
                    foreach (var kvp in viewCollection)
                    {
                        EndProgressForView(kvp.Key);
                    }
                }
            });
        }

        /// <summary>
        /// Sets the value without clamping it to the minimum and maximum stored by
        /// StartProgressForView.
        /// </summary>
        public void UpdateProgressForView(FrameworkElement view, double currentValue)
        {
            ThreadHelper.RunOnUIAndWait(() =>
            {
                IViewStatusViewModel viewStatusViewModel;
                if (_statusDictionary.TryGetValue(view, out viewStatusViewModel))
                {
                    viewStatusViewModel.ProgressBarViewModel.ProgressValue = currentValue;
                }
            });
        }

        /// <summary>
        /// Each matching view gets the same currentValue through the per-view overload.
        /// </summary>
        public void UpdateProgressForView(IBaseViewModel viewModel, double currentValue)
        {
            ThreadHelper.RunOnUIAndWait(() =>
            {
                var viewCollection = _statusDictionary.Where(kvp => (kvp.Key.DataContext == viewModel));
                if (viewCollection.Count() > 0)
                {
                    foreach (var kvp in viewCollection)
                    {
                        UpdateProgressForView(kvp.Key, currentValue);
                    }
                }
            });
        }

        /// <summary>
        /// isAvailable is written inside the UI-thread delegate and read after it; this relies on
        /// RunOnUIAndWait returning only once the delegate has run.
        /// </summary>
        public bool IsViewAvailable(IBaseViewModel viewModel)
        {
            bool isAvailable = false;
            ThreadHelper.RunOnUIAndWait(() =>
            {
                var viewCollection = _statusDictionary.Where(kvp => (kvp.Key.DataContext == viewModel));
                isAvailable = viewCollection.Any();
            });
            return isAvailable;
        }
    }
}
