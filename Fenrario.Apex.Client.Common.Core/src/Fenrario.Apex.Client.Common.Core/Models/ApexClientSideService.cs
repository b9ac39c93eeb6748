using System.Runtime.Serialization;

/// <summary>
/// Client side code for Apex application service to deal with concurrent licenses.
/// </summary>
namespace Fenrario.Apex.Client.Common.Core.Models
{

   
    /// <summary>
    /// Encapsulates criteria for querying concurrent license summary information.
    /// </summary>
    public partial class RetrieveConcurrentLicenseSummary : IExtensibleDataObject
    {
    }

    /// <summary>
    /// Encapsulates criteria for querying concurrent license violation detail.
    /// </summary>
    public partial class RetrieveConcurrentLicenseViolationDetailV2 : IExtensibleDataObject
    {
    }
}
