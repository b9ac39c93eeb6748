using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    /// <summary>
    /// Service for retrieving and saving the customer's authentication policy.
    /// </summary>
    public interface IAuthenticationPolicyDataService : IEntityDataService<AuthenticationPolicy>
    {
    }
}
