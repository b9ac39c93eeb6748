/*
 * Retrieves SystemInfo either for a given business unit key or, with no argument, together with
 * map data info.
 */
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    public interface ISystemInfoDataService
    {
        SystemInfo RetrieveServerInfo(long businessUnitEntityKey);
        SystemInfo RetrieveServerAndMapDataInfo();
    }
}
