using System;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Exceptions
{
    /// <summary>
    /// Thrown when a save fails.  Contains a list of failure save results
    /// </summary>
    public class SaveFailureException : Exception
    {
        #region Properties
        /// <summary>
        /// List of failure save results
        /// </summary>
        public IEnumerable<SaveResult> FailureResults { get; private set; }
        #endregion

        #region Constructors

        /// <summary>
        /// Exception thrown when a save fails
        /// </summary>
        /// <param name="failureResults">List of failure save results</param>
        public SaveFailureException(IEnumerable<SaveResult> failureResults) : base("Save failed")
        {
            // The sequence is stored as given, not copied. A lazy sequence is evaluated again on
            // each enumeration, and null is accepted.
            this.FailureResults = failureResults;
        }
        #endregion
    }
}
