/*
 * Asks the server, through the routing service resolved from the Unity container, to send an
 * install link to a set of mobile devices, and returns the per-device SMS results. The request
 * carries the current user session's GUID and the single-region context. Any exception is passed
 * to ServiceTool.HandleServerException and turned into a null result, so callers must treat null
 * as failure rather than expect an exception.
 */
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using DatabaseIsolationLevel = System.Data.IsolationLevel;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class MobileDeviceService : IMobileDeviceService
    {
        #region Private Members
        private IUserMessageService _userMessageService;
        private ICustomLogger _logger;
        private IUnityContainer _container;
        #endregion Private Members

        #region Constructors and Destructor

        /// <summary>
        /// The logger is named after the runtime type, so its entries are tagged with this class or
        /// with a subclass that derives from it.
        /// </summary>
        public MobileDeviceService(IUnityContainer container, IUserMessageService userMessageService, ICustomLogger logger)
        {
            _userMessageService = userMessageService;
            _container = container;
            _logger = logger;

            _logger.SetLoggerName(GetType());
        }

        #endregion Constructors and Destructor

        #region Implementation of IMobileDeviceService

        /// <summary>
        /// The key list is copied into an array before the try block, so a null list throws to the
        /// caller instead of reaching the server error handler.
        /// </summary>
        public SendSmsResult[] SendApplicationToDevice(List<long> mobileDeviceEntityKeys)
        {
            var request = new SendInstallUriToDevicesRequest()
            {
                SessionHeader = new SessionHeader() { SessionGuid = _container.Resolve<UserSession>().Guid },
                context = SingleRegionContext.Current,
                mobileDeviceEntityKeys = mobileDeviceEntityKeys.ToArray()
            };

            try
            {
                SendInstallUriToDevicesResponse response = null;

                // The scope brackets only the remote call and not the handling of its result.
                using (_logger.CreateDebugScope("SendInstallUriToDevices"))
                {
                    // IRoutingService is resolved from the container on each call rather than kept
                    // in a field.
                    response = _container.Resolve<IRoutingService>().SendInstallUriToDevices(request);
                }

                return response.SendInstallUriToDevicesResult;
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "MobileDeviceService.SendApplicationToDevice",
                    ProjectResources.ItemRetrievalAction, _logger);

                // Null, not an empty array, tells the caller the call failed after the error was
                // reported.
                return null;
            }
        }

        #endregion
    }        
}
