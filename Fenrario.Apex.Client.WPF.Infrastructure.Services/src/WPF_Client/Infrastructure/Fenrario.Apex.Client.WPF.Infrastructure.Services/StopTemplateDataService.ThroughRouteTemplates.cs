/*
 * Implements the stop template data service's members other than RetrieveResults. Retrieve filters
 * its items, MultiRetrieve concatenates Retrieve, and key-based retrievals and refresh throw
 * NotSupportedException. Delete goes through the route template manipulation service resolved from
 * Container, while Create, Update and Undelete only log and return false. The async variants reuse
 * StopQueryDataService.RunAsync, so they run in the background under the same busy indication and
 * call back on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    /// <summary>
    /// The members of <see cref="IEntityDataService{T}"/> beyond RetrieveResults: the stop templates are read through the route templates
    /// that hold them, so the other retrievals go through RetrieveResults; stop templates are saved through their route templates.
    /// </summary>
    public partial class StopTemplateDataService
    {
        #region IEntityDataService Implementation

        public List<ServiceableStopTemplate> Retrieve(RetrievalOptions options, RetrievalInformation info = null)
        {
            // OfType keeps only the ServiceableStopTemplate items and drops other types and nulls,
            // so the list can be shorter than the Items array.
            return RetrieveResults(options, info).Items.OfType<ServiceableStopTemplate>().ToList();
        }

        public List<ServiceableStopTemplate> MultiRetrieve(RetrievalOptions[] optionsCollection, RetrievalInformation info = null)
        {
            // Concatenated in option order with no duplicate removal; a template matched by two
            // options appears twice.
            return optionsCollection.SelectMany(options => Retrieve(options, info)).ToList();
        }

        public ServiceableStopTemplate RetrieveEntityByKey(long key, PropertyOptions propertyOptions = null, bool includeDeleted = false, RetrievalInformation info = null)
        {
            throw new NotSupportedException("Stop templates are retrieved through the route templates that hold them.");
        }

        public List<ServiceableStopTemplate> RetrieveEntitiesByKeys(List<long> keys, PropertyOptions propertyOptions = null, RetrievalInformation info = null, bool includeDeleted = false)
        {
            throw new NotSupportedException("Stop templates are retrieved through the route templates that hold them.");
        }

        public ServiceableStopTemplate RefreshEntity(ServiceableStopTemplate item)
        {
            throw new NotSupportedException("Stop templates are retrieved through the route templates that hold them.");
        }

        public bool Create(List<ServiceableStopTemplate> items)
        {
            Logger.LogWarning("Stop templates are not created alone: they are inserted on their route templates from service locations.");
            return false;
        }

        /// <summary>
        /// Saves nothing: the route templates save no change of a serviceable stop template; logged and reported unsaved.
        /// </summary>
        public bool Update(List<ServiceableStopTemplate> items, PropertyOptions updatePropertyOptions = null)
        {
            Logger.LogWarning("Serviceable stop templates are not saved: their route templates save no change of such a stop.");
            return false;
        }

        /// <summary>
        /// Removes the stop templates from their route templates.
        /// </summary>
        public bool Delete(List<ServiceableStopTemplate> items)
        {
            // Cast turns the list into the base StopTemplate list the manipulation service takes.
            // True is returned whenever the call returns normally.
            Container.Resolve<IRouteTemplateManipulationService>().DeleteStopTemplates(items.Cast<StopTemplate>().ToList());
            return true;
        }

        public void CreateAsync(List<ServiceableStopTemplate> items, Action successCallback = null, Action failureCallback = null)
        {
            // Create always returns false, so the failure callback is the one invoked.
            StopQueryDataService.RunAsync(() => Create(items), successCallback, failureCallback);
        }

        public void UpdateAsync(List<ServiceableStopTemplate> items, Action successCallback = null, Action failureCallback = null, PropertyOptions updatePropertyOptions = null)
        {
            // Update always returns false as well, so successCallback is never invoked here.
            StopQueryDataService.RunAsync(() => Update(items, updatePropertyOptions), successCallback, failureCallback);
        }

        public bool Undelete(List<ServiceableStopTemplate> items)
        {
            Logger.LogWarning("Stop templates are not undeleted: a removed one is added anew from its service location.");
            return false;
        }

        #endregion
    }
}
