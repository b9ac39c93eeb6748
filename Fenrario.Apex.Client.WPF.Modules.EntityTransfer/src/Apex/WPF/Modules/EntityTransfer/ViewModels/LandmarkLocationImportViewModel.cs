using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Persistence;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels
{
    /// <summary>
    /// Landmark location import view model
    /// </summary>
    public class LandmarkLocationImportViewModel : LocationImportViewModel<LandmarkLocation>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LandmarkLocationImportViewModel"/> class
        /// </summary>
        /// <param name="importDataService">Holds the import data web service</param>
        /// <param name="progressBarViewModel">The progress bar view model instance.</param>
        /// <param name="userMessageService">An implementation of the user message service</param>
        /// <param name="statusService">An implementation of the status service.</param>
        /// <param name="logger">A custom logger instance.</param>
        /// <param name="entityTransferSettings">Application view settings.</param>
        /// <param name="container">The unity dependency injection container</param>
        /// <param name="eventAggregator">An instance of the prism event aggregator.</param>
        public LandmarkLocationImportViewModel(
            IImportDataService importDataService,
            IProgressBarViewModel progressBarViewModel,
            IUserMessageService userMessageService,
            IApplicationStatusService statusService,
            ICustomLogger logger,
            EntityTransferPersistableSettings entityTransferSettings,
            IUnityContainer container,
            EventAggregator eventAggregator)
            : base(
                importDataService,
                progressBarViewModel,
                userMessageService,
                statusService,
                logger,
                entityTransferSettings,
                container,
                eventAggregator)
        {
        }

        /// <summary>
        /// Creates the import parameters subclass that corresponds to the view model type. Derived classes should override
        /// this method to create the proper subclass of ImportParameters and configure it as necessary before an import
        /// is attempted.
        /// </summary>
        /// <returns></returns>
        protected override ImportParameters CreateImportParameters()
        {
            // Landmark locations add no options of their own, so this override is the only change
            // from LocationImportViewModel. Validation, import items, settings and the import
            // itself all come from the base and work on the parameters object returned here.
            return new LandmarkLocationImportParameters();
        }
    }
}
