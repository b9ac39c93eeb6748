/*
 * Fetches the diagnostic trouble code library from the query service once and caches it in a
 * static field for the life of the process. After the first fetch that yields a library, every
 * instance returns that same library.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using IUserMessageService = Fenrario.Apex.Client.WPF.Foundation.Interfaces.IUserMessageService;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class DiagnosticTroubleCodeLibraryService : IDiagnosticTroubleCodeLibraryService
    {
        private readonly IQueryService _queryService;
        private readonly ICustomLogger _customLogger;
        /// <summary>
        /// Static, so the cache is shared by all instances, and the session header of whichever
        /// instance calls first is the one used for the fetch.
        /// </summary>
        private static DiagnosticTroubleCodeLibrary _diagnosticTroubleCodeLibrary;
        private readonly SessionHeader _sessionHeader;
        private IUserMessageService _userMessageService;

        /// <summary>
        /// Initializes a new instance of DiagnosticTroubleCodeLibraryService.
        /// </summary>
        public DiagnosticTroubleCodeLibraryService(IQueryService queryService, UserSession userSession, IUserMessageService userMessageService, ICustomLogger customLogger)
        {
            _queryService = queryService;
            _sessionHeader = new SessionHeader { SessionGuid = userSession.Guid };
            _userMessageService = userMessageService;
            _customLogger = customLogger;
            _customLogger.SetLoggerName(GetType());
        }

        public DiagnosticTroubleCodeLibrary GetDiagnosticTroubleCodeLibrary()
        {
            // A null result is not cached, so the next call queries again. A failing query is not
            // caught here and throws to the caller.
            if (_diagnosticTroubleCodeLibrary == null)
            {
                var request = new RetrieveDiagnosticTroubleCodeLibraryRequest { SessionHeader = _sessionHeader };
                _diagnosticTroubleCodeLibrary = _queryService.RetrieveDiagnosticTroubleCodeLibrary(request).RetrieveDiagnosticTroubleCodeLibraryResult;
            }

            return _diagnosticTroubleCodeLibrary;
        }
    }
}
