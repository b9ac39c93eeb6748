/*
 * Implements the stop data service's members other than Retrieve. Retrievals by options go through
 * Retrieve, key-based retrievals and refresh throw NotSupportedException, and saves go to the
 * route manipulation service resolved from Container. Create and Undelete only log and return
 * false, Update dispatches each stop on its runtime type, and Delete passes the whole list at
 * once. The async variants wrap the synchronous ones in RunAsync, which the stop template data
 * service also calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    /// <summary>
    /// The members of <see cref="IEntityDataService{T}"/> beyond Retrieve: the stops are read through the routes
    /// that hold them, so the other retrievals go through Retrieve; stops are saved through their routes.
    /// </summary>
    public partial class StopQueryDataService
    {
        #region IEntityDataService Implementation

        public RetrievalResults RetrieveResults(RetrievalOptions options, RetrievalInformation info = null)
        {
            // Retrieve runs once and both values come from its one result, so TotalItems always
            // equals Items.Length.
            var stops = Retrieve(options, info);
            return new RetrievalResults { Items = stops.ToArray(), TotalItems = stops.Count };
        }

        public List<Stop> MultiRetrieve(RetrievalOptions[] optionsCollection, RetrievalInformation info = null)
        {
            // Results are concatenated in option order with no duplicate removal, so a stop
            // matched by two options appears twice; an empty options array gives an empty list.
            return optionsCollection.SelectMany(options => Retrieve(options, info)).ToList();
        }

        public Stop RetrieveEntityByKey(long key, PropertyOptions propertyOptions = null, bool includeDeleted = false, RetrievalInformation info = null)
        {
            throw new NotSupportedException("Stops are retrieved through the routes that hold them.");
        }

        public List<Stop> RetrieveEntitiesByKeys(List<long> keys, PropertyOptions propertyOptions = null, RetrievalInformation info = null, bool includeDeleted = false)
        {
            throw new NotSupportedException("Stops are retrieved through the routes that hold them.");
        }

        public Stop RefreshEntity(Stop item)
        {
            throw new NotSupportedException("Stops are retrieved through the routes that hold them.");
        }

        public bool Create(List<Stop> items)
        {
            Logger.LogWarning("Stops are not created alone: they are made on their routes by assigning orders.");
            // Returning false makes CreateAsync always end in the failure callback.
            return false;
        }

        /// <summary>
        /// Saves the stops through the routes that hold them: each kind of stop by its route's update of that kind.
        /// </summary>
        public bool Update(List<Stop> items, PropertyOptions updatePropertyOptions = null)
        {
            // Resolved on every call, even for an empty list, which then returns true with nothing
            // saved.
            var routeManipulationService = Container.Resolve<IRouteManipulationService>();
            // Starts true and only turns false; one unsaved stop makes the result false while the
            // loop still saves the rest, so false does not mean nothing was saved.
            bool saved = true;

            foreach (Stop stop in items)
            {
                if (stop is LayoverStop layoverStop)
                {
                    routeManipulationService.UpdateLayoverStop(layoverStop);
                }
                else if (stop is MaintenanceStop maintenanceStop)
                {
                    routeManipulationService.UpdateMaintenanceStop(maintenanceStop);
                }
                else if (stop is MidRouteDepotStop midRouteDepotStop)
                {
                    // The depot is looked up by the stop's DepotEntityKey on each call.
                    routeManipulationService.UpdateMidRouteDepotStop(midRouteDepotStop, EntityLookupTool.LookupEntityByKey<Depot>(midRouteDepotStop.DepotEntityKey),
                        midRouteDepotStop.LoadAction, midRouteDepotStop.ReloadTimeOverride);
                }
                else if (stop is NonServiceableStop nonServiceableStop && nonServiceableStop.ArrivalTime != null && nonServiceableStop.DepartureTime != null)
                {
                    // The break length is the span between its times: arrival 12:00 and departure
                    // 12:45 give 45 minutes. A non-serviceable stop missing either time fails the
                    // condition above, so it reaches the else branch and is reported unsaved.
                    routeManipulationService.UpdateBreak(nonServiceableStop, nonServiceableStop.DepartureTime.Value.Subtract(nonServiceableStop.ArrivalTime.Value), nonServiceableStop.Paid);
                }
                else
                {
                    Logger.LogWarning(string.Format("Stop {0} is not saved: its route saves no change of a stop of its kind.", stop.EntityKey));
                    saved = false;
                }
            }

            return saved;
        }

        /// <summary>
        /// Removes the stops from their routes.
        /// </summary>
        public bool Delete(List<Stop> items)
        {
            // True is returned whenever RemoveStops returns normally; no per-stop result is
            // checked.
            Container.Resolve<IRouteManipulationService>().RemoveStops(items);
            return true;
        }

        public void CreateAsync(List<Stop> items, Action successCallback = null, Action failureCallback = null)
        {
            RunAsync(() => Create(items), successCallback, failureCallback);
        }

        public void UpdateAsync(List<Stop> items, Action successCallback = null, Action failureCallback = null, PropertyOptions updatePropertyOptions = null)
        {
            RunAsync(() => Update(items, updatePropertyOptions), successCallback, failureCallback);
        }

        public bool Undelete(List<Stop> items)
        {
            Logger.LogWarning("Stops are not undeleted: a removed one is added anew by assigning its orders.");
            return false;
        }

        /// <summary>
        /// Runs a save in the background while the application shows it is busy, then calls back on the UI thread.
        /// </summary>
        internal static void RunAsync(Func<bool> work, Action successCallback, Action failureCallback)
        {
            ThreadHelper.RunInBackground(() =>
            {
                bool success;

                // The wait service is disposed when the using block ends, before the callback is
                // queued, so the busy indication ends first.
                using (new ApplicationWaitService())
                {
                    success = work();
                }

                // The background thread waits until the callback has run on the UI thread. A null
                // callback is skipped by ?.Invoke, so success with a null successCallback invokes
                // nothing rather than the failure callback.
                ThreadHelper.RunOnUIAndWait(() => (success ? successCallback : failureCallback)?.Invoke());
            });
        }

        #endregion
    }
}
