namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using System.Collections.Generic;
    using Fenrario.Apex.Client.Common.Core.Models;
    using static Fenrario.Apex.Client.Common.Core.Models.ManipulationResult;

    /// <summary>
    /// The interface that a manipulation error view model must implement.
    /// </summary>
    public interface IManipulationErrorViewModel
    {
        /// <summary>
        /// Populates the ViewModel with the manipulation result
        /// </summary>
        /// <param name="manipulationResultErrors">The manipulation errors.</param>
        /// <param name="errorTitle">The title of the error view.</param>
        /// <param name="successfulEntities">The successfull entities.</param>
        /// <param name="failedEntities">The failed entities.</param>
        /// <param name="canForce">If set to <c>true</c> the force manipulation button should be displayed.</param>
        void Populate(List<ManipulationError> manipulationResultErrors, string errorTitle, List<DomainEntity> successfulEntities, List<DomainEntity> failedEntities, bool canForce);

        /// <summary>
        /// Gets the manipulation errors.
        /// </summary>
        List<ManipulationError> ManipulationErrors { get; }

        /// <summary>
        /// Gets a value indicating whether user selected "Force" to manipulate data even with warnings/errors or not.
        /// </summary>
        bool ForceManipulation { get; }
    }
}
