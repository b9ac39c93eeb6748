namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using System.Collections.Generic;
    using Fenrario.Apex.Client.Common.Core.Models;

    /// <summary>
    /// Common interface for all ResourceExceptionRuleEx DataService classes.
    /// </summary>
    /// <remarks>This interface has extra operations above the standard EntityDataService interface,
    /// hence the need for the interface separation.</remarks>
    public interface IResourceExceptionRuleExDataService
    {
        /// <summary>
        /// Request the server to retrieve all defaul resource exception rules
        /// </summary>
        /// <returns>List of Resource Exception Rules retrieved from server</returns>
        List<ResourceExceptionRuleEx> RetrieveDefaultResourceExceptionRules();

        /// <summary>
        /// Request the server to retrieve all telematics input output accessories
        /// </summary>
        /// <returns>List of Telematics Input Output Accessories retrieved from server</returns>
        List<TelematicsInputOutputAccessory> RetrieveTelematicsInputOutputAccessories();
    }
}
