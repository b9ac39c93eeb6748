/*
 * Dialog view model that reports the outcome of a manipulation over several entities: the errors,
 * the entities that succeeded and the success and failure counts. Populate must be called to fill
 * it. Its properties are auto-properties with private setters that raise no notification, so
 * Populate raises PropertyChanged for each of them after assigning. ForceCommand sets
 * ForceManipulation and then closes the dialog, and Populate resets that flag to false.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using static Fenrario.Apex.Client.Common.Core.Models.ManipulationResult;
using Fenrario.Apex.Client.WPF.Foundation.Commands;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class ManipulationErrorViewModel : BaseDialogViewModel, IManipulationErrorViewModel
    {
        public ManipulationErrorViewModel()
        {
            ManipulationErrors = new List<ManipulationError>();
            SuccessfulEntities = new List<DomainEntity>();
            // The lists start empty so bindings have something to show before Populate is called.
            ForceCommand = new DelegateCommandEx<object>(ForceExecute, true);
        }

        private void ForceExecute(object view)
        {
            // The flag is set before Close runs, so it is already true by the time the dialog has
            // closed.
            ForceManipulation = true;
            Close.Execute(view);
        }
        #region properties
        public List<ManipulationError> ManipulationErrors { get; private set; }
        public List<DomainEntity> SuccessfulEntities { get; private set; }
        public bool SuccessfulEntitiesExist { get; private set; }
        public int FailedCount { get; private set; }
        public int SuccessfulCount { get; private set; }
        public ICommand ForceCommand { get; private set; }
        public bool CanForce { get; private set; }
        #endregion

        public void Populate(List<ManipulationError> manipulationResultErrors, string manipulationTitle, List<DomainEntity> successfulEntities, List<DomainEntity> failedEntities, bool canForce)
        {
            TitleInfo.Title = manipulationTitle;
            ManipulationErrors = manipulationResultErrors;
            SuccessfulEntities = successfulEntities;
            // Of failedEntities, only the count is used. The entities themselves are not stored.
            SuccessfulEntitiesExist = successfulEntities.Count > 0;
            SuccessfulCount = successfulEntities.Count;
            FailedCount = failedEntities.Count;
            ForceManipulation = false;
            CanForce = canForce;
            OnPropertyChanged("TitleInfo");
            OnPropertyChanged("ManipulationErrors");
            OnPropertyChanged("SuccessfulEntities");
            OnPropertyChanged("SuccessfulEntitiesExist");
            OnPropertyChanged("SuccessfulCount");
            OnPropertyChanged("FailedCount");
            OnPropertyChanged("ForceManipulation");
            OnPropertyChanged("CanForce");
        }
        #region session values
        public bool ForceManipulation { get; private set; }
        #endregion
    }
}
