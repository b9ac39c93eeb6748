/*
 * Dialog that assigns sequential identifiers to a list of territories, starting from a
 * user-entered seed. The caller sets Territories, and the user fills in Seed. AssignIDsCommand
 * passes both to the territory manipulation service and then asks the dialog to close.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning {

    public class AssignTerritoryIDsEditViewModel : BaseDialogViewModel {
        #region Fields

        private readonly IUnityContainer _container;
        private readonly ITerritoryManipulationService _territoryManipulationService;
        private readonly ICustomLogger _logger;
        /// <summary>
        /// Starting empty keeps the assign command disabled until a seed is entered.
        /// </summary>
        private string _seed = string.Empty;
        #endregion

        #region Constructors

        public AssignTerritoryIDsEditViewModel(
            IUnityContainer container,
            ITerritoryManipulationService territoryManipulationService,
            ICustomLogger logger) {
            _container = container;
            _territoryManipulationService = territoryManipulationService;
            _logger = logger;
            _logger.SetLoggerName(GetType());
            AssignIDsCommand = new DelegateCommandEx(AssignIDsExecute, AssignIDsCanExecute, _logger, true);
            TitleInfo.Title = ProjectResources.AssignSequentialTerritoryIdentifiersTitle;
            // Starting false keeps the command disabled until something marks the dialog as having
            // unsaved changes.
            HasUnsavedChanges = false;
        }

        #endregion

        #region Properties

        public List<Territory> Territories { get; set; }

        public string Seed {
            get { return _seed; }
            set {
                if(_seed != value) {
                    _seed = value;
                    OnPropertyChanged();
                }
            }
        }
        #endregion

        #region Commands

        public ICommand AssignIDsCommand { get; set; }

        private bool AssignIDsCanExecute(object o) {
            // Both conditions are required: a non-empty seed alone does not enable assignment
            // while HasUnsavedChanges is false.
            return HasUnsavedChanges && Seed != string.Empty;
        }

        private void AssignIDsExecute(object o)
        {
            // Territories is passed as set by the caller; if the service throws, the close request
            // below is never reached and the dialog stays open.
            _territoryManipulationService.AssignIdentifiersForTerritories(Territories, Seed);
            FireRequestClose(o);
        }
        #endregion

    }
}
