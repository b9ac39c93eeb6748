/*
 * Composes the main options dialog from five child option view models, each registered with
 * AddChild so that it appears in ChildViewModels. Populate loads every child and then clears the
 * dialog's unsaved flag. SaveOptions, enabled while the dialog has unsaved changes and is valid,
 * saves only the children that report unsaved changes, publishes a persistence request and closes.
 * RequiresLogout is true when any child reports it, and Validate turns that into a restart message
 * while still passing. Each child must implement IOptionsChildViewModel, because the loops cast to
 * it.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Persistence;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Options.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Options.Resources;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Modules.Options.ViewModels
{
    public class OptionsViewModel : BaseDialogViewModel, IOptionsViewModel
    {
        #region Private Variables
        private readonly IUnityContainer _container;
        private readonly ICustomLogger _customLogger;
        private readonly IEventAggregator _eventAggregator;
        #endregion

        #region Constructor

        public OptionsViewModel(
            IUnityContainer container,
            ICustomLogger customLogger,
            DragDropActionsOptionsViewModel dragDropActionsOptionsViewModel, 
            RoutingRulesOptionsViewModel routingRulesOptionsViewModel,
            GeneralOptionsViewModel generalOptionsViewModel,
            OptionsViewMeasurementOptionsEditViewModel measurementOptionsEditViewModel,
            AdvancedOptionsViewModel advancedOptionsViewModel,
            IEventAggregator eventAggregator
            )
        {
            _container = container;
            _eventAggregator = eventAggregator;
            _customLogger = customLogger;
            _customLogger.SetLoggerName(GetType());

            TitleInfo.Title = ProjectResources.OptionsTitle;

            DragDropActionsOptionsViewModel = dragDropActionsOptionsViewModel;
            RoutingRulesOptionsViewModel = routingRulesOptionsViewModel;
            GeneralOptionsViewModel = generalOptionsViewModel;
            AdvancedOptionsViewModel = advancedOptionsViewModel;
            MeasurementOptionsEditViewModel = measurementOptionsEditViewModel;

            // Registration order sets the order in which Populate and Save visit the children, and
            // it differs from the constructor's parameter order.
            AddChild(DragDropActionsOptionsViewModel);
            AddChild(RoutingRulesOptionsViewModel);
            AddChild(GeneralOptionsViewModel);
            AddChild(AdvancedOptionsViewModel);
            AddChild(MeasurementOptionsEditViewModel);

            InitializeCommands();
        }
        #endregion

        #region Public

        public DragDropActionsOptionsViewModel DragDropActionsOptionsViewModel { get; set; }

        public RoutingRulesOptionsViewModel RoutingRulesOptionsViewModel { get; set; }

        public GeneralOptionsViewModel GeneralOptionsViewModel { get; set; }

        public AdvancedOptionsViewModel AdvancedOptionsViewModel { get; set; }

        public OptionsViewMeasurementOptionsEditViewModel MeasurementOptionsEditViewModel { get; set; }

        public bool RequiresLogout
        {
            get
            {
                // Stops at the first child that asks for a logout. The drag-drop child always
                // returns false, so it never causes a restart message on its own.
                foreach (IEditableViewModel optionsViewModel in ChildViewModels)
                {
                    if (((IOptionsChildViewModel)optionsViewModel).RequiresLogout)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        #region Overrides
        /// <summary>
        /// Validation always passes. A pending logout only adds the restart message.
        /// </summary>
        public override ValidationResult Validate()
        {
            if (RequiresLogout)
            {
                return new ValidationResult(true, ProjectResources.RequiresRestartMessage);
            }

            return new ValidationResult(true, null);
        }
        #endregion
        #endregion

        #region Commands

        public ICommand SaveOptions { get; private set; }
        #endregion

        #region Private Methods
        private void InitializeCommands()
        {
            SaveOptions = new DelegateCommandEx<object>(SaveOptionsExecute, CanSaveOptionsExecute, _customLogger, true);
        }

        /// <summary>
        /// Save Options Command Callback
        /// </summary>
        /// <param name="o"></param>
        private void SaveOptionsExecute(object o)
        {
            // The foreach casts each child to IOptionsChildViewModel and throws
            // InvalidCastException for a child that does not implement it. Children without
            // unsaved changes are skipped.
            foreach (IOptionsChildViewModel child in ChildViewModels)
            {
                if (child.HasUnsavedChanges)
                    child.Save();
            }

            // Published after all child saves, so listeners that persist data see the values the
            // children wrote into the settings objects.
            _eventAggregator.GetEvent<SavePersistableDataEvent>().Publish(null);
            FireRequestClose(o);
        }

        /// <summary>
        ///  Can Save Options Command CanExecute
        /// </summary>
        /// <param name="o">Object</param>
        /// <returns>True / False</returns>
        private bool CanSaveOptionsExecute(object o)
        {
            // Checks this dialog's own HasUnsavedChanges and IsValid, not each child's flags
            // directly.
            return HasUnsavedChanges && IsValid;
        }
        #endregion

        #region Interface Implementation

        public void Populate()
        {
            foreach (IEditableViewModel child in ChildViewModels)
                ((IOptionsChildViewModel)child).Populate();
            // Cleared after every child has populated, so loading values does not leave the dialog
            // marked as edited.
            HasUnsavedChanges = false;
        }
        #endregion
    }
}
