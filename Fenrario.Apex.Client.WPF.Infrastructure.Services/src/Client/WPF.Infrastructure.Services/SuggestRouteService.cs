/*
 * Asks the routing service for route or route-template suggestions and turns each reply's
 * suggestion array into a list. Each public method builds a request from a session header and the
 * current region context. It logs its inputs at debug level inside an info scope, then resolves
 * IRoutingService from the container and calls it. A null response, or any exception that
 * ServiceTool.HandleServerException handles, yields null rather than a list, so callers must check
 * for null. Only the unassigned-order-group call lengthens the channel timeout, and it restores
 * the timeout afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Fenrario.Apex.Client.Common.Core.Models;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using System.ServiceModel;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;

    public class SuggestRouteService : ISuggestRouteService
    {
        /// <summary>
        /// Receives the debug and scope entries; its name is set to the runtime type in the
        /// constructor.
        /// </summary>
        private ICustomLogger _logger;
        /// <summary>
        /// Used to resolve UserSession and IRoutingService at each call rather than once at
        /// construction.
        /// </summary>
        private IUnityContainer _container;

        /// <summary>
        /// SetLoggerName receives GetType(), so a subclass logs under its own type name rather than
        /// SuggestRouteService.
        /// </summary>
        public SuggestRouteService(IUnityContainer container, ICustomLogger logger)
        {
            this._container = container;
            this._logger = logger;
            this._logger.SetLoggerName(this.GetType());
        }

        /// <summary>
        /// A new header is built for every request, carrying the Guid of whichever UserSession the
        /// container returns at that moment.
        /// </summary>
        protected SessionHeader GetSessionHeader()
        {
            return new SessionHeader()
            {
                SessionGuid = _container.Resolve<UserSession>().Guid
            };
        }

        /// <summary>
        /// Returns the ambient SingleRegionContext.Current; callers put the same object into the
        /// request and into the debug log line.
        /// </summary>
        protected SingleRegionContext GetRegionContext()
        {
            return SingleRegionContext.Current;
        }

        /// <summary>
        /// Suggests routes for a stop already on a route; the request is built before the try from
        /// stop.Route.DomainInstance and the stop's EntityKey, so a null Route throws to the caller
        /// unhandled.
        /// </summary>
        public List<SuggestRouteResult.Suggestion> SuggestRouteForServiceableStop(ServiceableStop stop,
            SuggestRouteParameters parameters)
        {
            var regionContext = GetRegionContext();
            var suggestRouteResponse = default(SuggestRouteForServiceableStopResponse);
            var request = new SuggestRouteForServiceableStopRequest(
                this.GetSessionHeader(),
                regionContext,
                parameters,
                stop.Route.DomainInstance,
                stop.EntityKey);

            // Building the log text and the service call both sit inside the try, so a failure in
            // either goes to HandleServerException.
            try
            {
                using (this._logger.CreateInfoScope("IRoutingService.SuggestRouteForServiceableStop"))
                {
                    var entityKeys = new StringBuilder();
                    // A null key list is logged as All Routes; otherwise each key is appended
                    // followed by a comma and a space.
                    if (parameters.RouteEntityKeys == null)
                    {
                        entityKeys.Append("All Routes");
                    }
                    else
                    {

                        foreach (var key in parameters.RouteEntityKeys)
                        {
                            entityKeys.AppendFormat("{0}, ", key);
                        }

                        // Removes the final character of the accumulated text; with an empty key
                        // list the builder stays empty and the guard skips the removal.
                        if (entityKeys.Length > 0)
                        {
                            entityKeys.Remove(entityKeys.Length - 1, 1);
                        }
                    }

                    this._logger.LogDebug(string.Format("Business Unit {0} (Entity Key: {1}) Region {2} (Entity Key: {3})",
                        regionContext.BusinessUnit, regionContext.BusinessUnitEntityKey, regionContext.Region, regionContext.RegionEntityKey));
                    this._logger.LogDebug(string.Format("Suggesting for Stop {0} (Entity Key: {1}) on {2} (Entity Key: {3})", stop.PlannedSequenceNumber,
                        stop.EntityKey, stop.Route, stop.Route.EntityKey));
                    this._logger.LogDebug(string.Format("Auto Insert: {0}", parameters.AutoInsert));
                    this._logger.LogDebug(string.Format("Goal: {0}", parameters.Goal));
                    this._logger.LogDebug(string.Format("Ignore: {0}", parameters.IgnoreFlags));
                    this._logger.LogDebug(string.Format("Maximum number of suggestions to return: {0}", parameters.MaxReturnedSuggestions));
                    this._logger.LogDebug(string.Format("Consider Min. Travel Time Before Next Stop: {0}", parameters.MinimumTravelTimeToConsiderBeforeNextStop));
                    this._logger.LogDebug(string.Format("Considered route entity keys: {0}", entityKeys.ToString()));

                    // The routing service is resolved per call and used with the channel's
                    // existing timeout.
                    suggestRouteResponse = this._container.Resolve<IRoutingService>().SuggestRouteForServiceableStop(request);
                    if (suggestRouteResponse != null)
                    {
                        // Returning inside the using still disposes the info scope; a null result
                        // or null Suggestions array throws here, is handled by the catch and ends
                        // in null.
                        return suggestRouteResponse.SuggestRouteForServiceableStopResult.Suggestions.ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                // The handler gets the method name, a resource error title and the logger; control
                // then falls through to return null.
                ServiceTool.HandleServerException(ex, "SuggestRouteService.SuggestRouteForServiceableStop",
                        ProjectResources.SuggestRouteErrorTitle, this._logger);
            }

            // Reached on a null response or after a handled exception.
            return null;
        }

        /// <summary>
        /// Suggests routes for a group of unassigned orders, identified in the request only by the
        /// group's DomainInstance.
        /// </summary>
        public List<SuggestRouteResult.Suggestion> SuggestRouteForUnassignedOrderGroup(UnassignedOrderGroup group,
            SuggestRouteParameters parameters)
        {
            var regionContext = GetRegionContext();
            var suggestRouteResponse = default(SuggestRouteForUnassignedOrderGroupResponse);
            var request = new SuggestRouteForUnassignedOrderGroupRequest(
                this.GetSessionHeader(),
                regionContext,
                parameters,
                group.DomainInstance);
            // Resolved before the try so the same proxy is the one whose timeout is changed and
            // later restored; the cast to IClientChannel is also outside the try, so a failing
            // cast propagates to the caller instead of being handled.
            var service = this._container.Resolve<IRoutingService>();
            var serviceClient = (IClientChannel) service;

            // Saved so the finally block can put back whatever timeout the proxy had before,
            // including when the call fails.
            var timeout = serviceClient.OperationTimeout;
            try
            {
                using (this._logger.CreateInfoScope("IRoutingService.SuggestRouteForUnassignedOrderGroup"))
                {
                    // Copy parameter entities to string

                    var entityKeys = new StringBuilder();
                    if (parameters.RouteEntityKeys == null)
                    {
                        entityKeys.Append("All Routes");
                    }

                    else
                    {
                        foreach (var key in parameters.RouteEntityKeys)
                        {
                            entityKeys.AppendFormat("{0}, ", key);
                        }

                        if (entityKeys.Length > 0)
                        {
                            entityKeys.Remove(entityKeys.Length - 1, 1);
                        }
                    }
                        
                    this._logger.LogDebug(string.Format("Business Unit {0} (Entity Key: {1}) Region {2} (Entity Key: {3})",
                        regionContext.BusinessUnit, regionContext.BusinessUnitEntityKey, regionContext.Region, regionContext.RegionEntityKey));
                    this._logger.LogDebug(string.Format("Suggesting for Unassigned OrderGroup {0} (Entity Key: {1})", group, group.EntityKey));
                    this._logger.LogDebug(string.Format("Auto Insert: {0}", parameters.AutoInsert));
                    this._logger.LogDebug(string.Format("Goal: {0}", parameters.Goal));
                    this._logger.LogDebug(string.Format("Ignore: {0}", parameters.IgnoreFlags));
                    this._logger.LogDebug(string.Format("Maximum number of suggestions to return: {0}", parameters.MaxReturnedSuggestions));
                    this._logger.LogDebug(string.Format("Consider Min. Travel Time Before Next Stop: {0}", parameters.MinimumTravelTimeToConsiderBeforeNextStop));
                    this._logger.LogDebug(string.Format("Considered route entity keys: {0}", entityKeys.ToString()));

                    // This method can take significantly longer than others, so it merits a longer timeout.
                    serviceClient.OperationTimeout = TimeSpan.FromMinutes(5);
                    // The five-minute timeout applies to this proxy only until the finally block
                    // runs.
                    suggestRouteResponse = service.SuggestRouteForUnassignedOrderGroup(request);
                    if (suggestRouteResponse != null)
                    {
                        return suggestRouteResponse.SuggestRouteForUnassignedOrderGroupResult.Suggestions.ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "SuggestRouteService.SuggestRouteForUnassignedOrderGroup",
                        ProjectResources.SuggestRouteErrorTitle, this._logger);
            }
            finally
            {
                // Runs after the return inside the try as well as after a handled exception, so
                // the proxy always leaves with its earlier timeout.
                serviceClient.OperationTimeout = timeout;
            }

            return null;
        }

        /// <summary>
        /// Suggests route templates for a service location from the supplied candidates; unlike the
        /// route methods it logs no region details, and a null candidates.EntityKeys throws inside
        /// the try and ends in a handled null result.
        /// </summary>
        public List<SuggestRouteTemplateResult.Suggestion> SuggestRouteTemplateForServiceLocation(long serviceLocationEntityKey,
            SuggestRouteTemplateCandidates candidates)
        {
            var suggestRouteTemplateResponse = default(SuggestRouteTemplateForServiceLocationResponse);
            var request = new SuggestRouteTemplateForServiceLocationRequest(
                this.GetSessionHeader(),
                this.GetRegionContext(),
                serviceLocationEntityKey,
                candidates);

            try
            {
                using (this._logger.CreateInfoScope("IRoutingService.SuggestRouteTemplateForServiceLocation"))
                {
                    var entityKeys = new StringBuilder();
                    foreach (var key in candidates.EntityKeys)
                    {
                        entityKeys.AppendFormat("{0}, ", key);
                    }

                    if (entityKeys.Length > 0)
                    {
                        entityKeys.Remove(entityKeys.Length - 1, 1);
                    }

                    this._logger.LogDebug(string.Format("Suggesting Route Template for Service Location Entity Key: {0}", serviceLocationEntityKey));
                    this._logger.LogDebug(string.Format("Considered Route Template Entity Keys: {0}", entityKeys.ToString()));

                    suggestRouteTemplateResponse = this._container.Resolve<IRoutingService>().SuggestRouteTemplateForServiceLocation(request);
                    if (suggestRouteTemplateResponse != null)
                    {
                        return suggestRouteTemplateResponse.SuggestRouteTemplateForServiceLocationResult.Suggestions.ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                // Uses the template-specific error title, unlike the two route methods.
                ServiceTool.HandleServerException(ex, "SuggestRouteService.SuggestRouteTemplateForServiceLocation",
                        ProjectResources.SuggestRouteTemplateErrorTitle, this._logger);
            }

            return null;
        }
    }
}
