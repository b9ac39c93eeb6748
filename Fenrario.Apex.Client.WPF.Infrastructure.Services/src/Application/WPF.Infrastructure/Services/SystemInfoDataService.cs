/*
 * Retrieves SystemInfo from the query service, either for the current single region or for a given
 * business unit key. Both methods show the application wait indicator around the call. Each
 * returns null when the response is null or the call throws. The session header is built once in
 * the constructor, so every request carries the Guid of the injected UserSession. The two methods
 * handle failures differently: the region lookup reports through ServiceTool with a user message,
 * while the business unit lookup only logs.
 */
using System;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class SystemInfoDataService : ISystemInfoDataService
    {
        private readonly IQueryService _queryService;
        private readonly ICustomLogger _customLogger;
        private readonly SessionHeader _sessionHeader;

        public SystemInfoDataService(IQueryService queryService,
            UserSession userSession, ICustomLogger customLogger)
        {
            _queryService = queryService;
            // Captured once and reused for every request, unlike the routing services that resolve
            // UserSession on each call.
            _sessionHeader = new SessionHeader { SessionGuid = userSession.Guid };
            _customLogger = customLogger;
            _customLogger.SetLoggerName(GetType());
        }

        public SystemInfo RetrieveServerAndMapDataInfo()
        {
            try
            {
                // The region is read from SingleRegionContext.Current at call time, not stored.
                var regionContext = SingleRegionContext.Current;
                var request = new RetrieveSystemInfoRequest(_sessionHeader, regionContext);
                // The wait indicator is disposed on leaving the using block, including the early
                // return of the result.
                using (new ApplicationWaitService())
                {
                    using (_customLogger.CreateDebugScope("IQueryService.RetrieveServerInfo"))
                    {
                        var response = _queryService.RetrieveSystemInfo(request);
                        if (response != null)
                            return response.RetrieveSystemInfoResult;
                    }
                }

            }
            catch (Exception e)
            {
                ServiceTool.HandleServerException(e, "SystemInfoDataService.RetrieveServerInfo",
                    ProjectResources.ItemRetrievalAction, _customLogger, true);
            }

            return null;
        }

        public SystemInfo RetrieveServerInfo(long businessUnitEntityKey)
        {
            try
            {

                var request = new RetrieveSystemInfoExRequest(_sessionHeader, businessUnitEntityKey);
                using (new ApplicationWaitService())
                {
                    using (_customLogger.CreateDebugScope("IQueryService.RetrieveServerInfo"))
                    {
                        var response = _queryService.RetrieveSystemInfoEx(request);
                        if (response != null)
                            return response.RetrieveSystemInfoExResult;
                    }
                }
            }
            catch (Exception exc)
            {
                // Only the full exception text is logged; no message reaches the user, and the
                // caller gets null.
                _customLogger.LogError(exc.ToString(), false);
            }

            return null;
        }

    }
}
