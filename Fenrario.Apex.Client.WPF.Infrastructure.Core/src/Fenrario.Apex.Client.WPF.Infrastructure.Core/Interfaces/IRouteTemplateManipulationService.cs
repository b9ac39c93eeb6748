using System;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Service to manipulate a route template and its objects
    /// </summary>
    public interface IRouteTemplateManipulationService
    {
        #region Move Stop Templates
        
        /// <summary>
        /// Moves a collection of stop templates after a given stop.  All stop templates must be in the same route template.
        /// </summary>
        /// <param name="stops"></param>
        /// <param name="precedingStop"></param>
        void MoveStopTemplatesAfterStopTemplate(List<StopTemplate> stops, StopTemplate precedingStop);

        /// <summary>
        /// Inserts a collection of service locations after a given stop template.
        /// </summary>
        /// <param name="locations"></param>
        /// <param name="precedingStop"></param>        
        void InsertStopTemplatesAfterStopTemplate(List<ServiceLocation> locations, StopTemplate precedingStop);

        /// <summary>
        /// Moves a collection of stop templates before a given stop.  All stop templates must be in the same route template.
        /// </summary>
        /// <param name="stops"></param>
        /// <param name="followingStop"></param>
        void MoveStopTemplatesBeforeStopTemplate(List<StopTemplate> stops, StopTemplate followingStop);

        /// <summary>
        /// Moves a collection of stop templates to the start of a given route template 
        /// </summary>
        /// <param name="stops"></param>
        /// <param name="route"></param>
        void MoveStopTemplatesToStartOfRouteTemplate(List<StopTemplate> stops, RouteTemplate route);

        /// <summary>
        /// Moves a stop template location container to the start of a given route template 
        /// </summary>
        /// <param name="stopTemplateLocationContainer"></param>
        /// <param name="route"></param>
        void MoveStopTemplateLocationContainerToStartOfRouteTemplate(List<IStopTemplateLocationContainer> stopTemplateLocationContainer, RouteTemplate route);

        /// <summary>
        /// Inserts a collection of service locations to the start of a given route template 
        /// </summary>
        /// <param name="locations"></param>
        /// <param name="route"></param>
        void InsertStopTemplatesAtStartOfRouteTemplate(List<ServiceLocation> locations, RouteTemplate route);
        
        /// <summary>
        /// Moves a collection of stop templates to the end of a given route template 
        /// </summary>
        /// <param name="stops"></param>
        /// <param name="route"></param>
        void MoveStopTemplatesToEndOfRouteTemplate(List<StopTemplate> stops, RouteTemplate route);

        /// <summary>
        /// Moves a stop template location container to the end of a given route template 
        /// </summary>
        /// <param name="stopTemplateLocationContainer"></param>
        /// <param name="route"></param>
        void MoveStopTemplateLocationContainerToEndOfRouteTemplate(List<IStopTemplateLocationContainer> stopTemplateLocationContainer, RouteTemplate route);

        /// <summary>
        /// Moves a collection of service locations to the end of a given route template 
        /// </summary>
        /// <param name="locations"></param>
        /// <param name="route"></param>
        void InsertStopTemplatesAtEndOfRouteTemplate(List<ServiceLocation> locations, RouteTemplate route);

        /// <summary>
        /// Inserts a collection of service locations before a given stop template.
        /// </summary>
        /// <param name="locations"></param>
        /// <param name="followingStop"></param>
        void InsertStopTemplatesBeforeStopTemplate(List<ServiceLocation> locations, StopTemplate followingStop);

        /// <summary>
        /// Moves the stop templates based on a destination route template and goal
        /// </summary>
        /// <param name="stops"></param>
        /// <param name="destinationRoute"></param>
        void MoveStopTemplatesToRouteTemplate(List<StopTemplate> stops, RouteTemplate destinationRoute);

        /// <summary>
        /// Moves the stop template location container based on a destination route template and goal
        /// </summary>
        /// <param name="stopTemplateLocationContainer"></param>
        /// <param name="destinationRoute"></param>
        void MoveStopTemplateLocationContainerToRouteTemplate(List<IStopTemplateLocationContainer> stopTemplateLocationContainer, RouteTemplate destinationRoute);

        /// <summary>
        /// Moves a collection of service locations to the end of a given route template 
        /// </summary>
        /// <param name="locations"></param>
        /// <param name="destinationRoute"></param>
        void InsertStopTemplatesToRouteTemplate(List<ServiceLocation> locations, RouteTemplate destinationRoute);

        /// <summary>
        /// Inserts a list of stop templates at given suggested position.
        /// </summary>
        /// <param name="stopTemplateLocations">List of service locations.</param>
        /// <param name="suggestedPlacement">Placement that contains a collection of suggested placements, typically derived from a Target.</param>
        void InsertSuggestedStopTemplates(List<ServiceLocation> stopTemplateLocations, TemplatePlacement suggestedPlacement);

        /// <summary>
        /// Moves a list of existing stop templates at a given suggested position.
        /// </summary>
        /// <param name="stops">List of existing stop templates.</param>
        /// <param name="suggestedPlacement">Placement that contains a collection of suggested placements, typically derived from a Target.</param>
        void MoveSuggestedStopTemplates(List<StopTemplate> stops, TemplatePlacement suggestedPlacement);

        /// <summary>
        /// Combines multiple route templates to one existing route template.
        /// </summary>
        /// <param name="destinationRoute"></param>
        /// <param name="sourceRoutes"></param>
        void CombineRouteTemplates(RouteTemplate destinationRoute, List<RouteTemplate> sourceRoutes);

        /// <summary>
        /// Balances multiple route templates.
        /// </summary>
        /// <param name="routeTemplates">List of route templates that are to be balanced.</param>
        void BalanceRouteTemplates(List<RouteTemplate> routeTemplates);

        /// <summary>
        /// Removes existing stop templates
        /// </summary>
        /// <param name="stops"></param>
        void DeleteStopTemplates(List<StopTemplate> stops);

        #endregion

        #region Route Template Operations
        
        /// <summary>
        /// Automatically sequences existing route templates
        /// </summary>
        /// <param name="routes"></param>
        void SequenceRouteTemplates(List<RouteTemplate> routes);

        /// <summary>
        /// Reverses the sequence of existing route templates
        /// </summary>
        /// <param name="routes"></param>
        void FlipRouteTemplates(List<RouteTemplate> routes);

        /// <summary>
        /// Automatically sequences stop templates in between two stop templates
        /// </summary>
        /// <param name="startingStop"></param>
        /// <param name="endingStop"></param>
        void SequenceStopTemplates(StopTemplate startingStop, StopTemplate endingStop);

        /// <summary>
        /// Creates route templates from existing routes with the replace option across existing templates
        /// </summary>
        /// <param name="routes"></param>
        /// <param name="targetSetEntityKey"></param>
        void CreateRouteTemplatesFromRoutesByReplace(List<Route> routes, long targetSetEntityKey = -1);

        /// <summary>
        /// Creates route templates from existing routes with the merge option across existing templates
        /// </summary>
        /// <param name="routes"></param>
        /// <param name="targetSetEntityKey"></param>
        void CreateRouteTemplatesFromRoutesByMerge(List<Route> routes, long targetSetEntityKey = -1);

        /// <summary>
        /// <para>Adds a mid-route-depot to an existing route template and stop template.</para>
        /// <para>A use case for this scenario would be at the point of reloading while driving a route.</para>
        /// </summary>
        /// <param name="stop">The 'clone' of a new mid-route-depot stop template.</param>
        /// <param name="depot">The depot where the route will stop to get reloaded.</param>
        /// <param name="action">The loading action to be taken at the given depot.</param>
        /// <param name="reloadTimeOverride">The reload time to be applied at the given depot.</param>
        /// <param name="alwaysCreate">When provided, the stop provided will always be created. Otherwise, stops may be merged with ones that already exist.</param>
        void AddMidRouteDepotStopTemplate(MidRouteDepotStopTemplate stop, Depot depot, LoadAction action,
            TimeSpan? reloadTimeOverride, bool alwaysCreate);
        
        /// <summary>
        /// <para>Updates a mid-route-depot to an existing route template and stop template.</para>
        /// <para>A use case for this scenario would be at the point of reloading while driving a route.</para>
        /// </summary>
        /// <param name="stop">The 'clone' of an existing mid-route-depot stop template.</param>
        /// <param name="depot">The depot where the route will stop to get reloaded.</param>
        /// <param name="action">The loading action to be taken at the given depot.</param>
        /// <param name="reloadTimeOverride">The reload time to be applied at the given depot.</param>
        /// <param name="alwaysCreate">When provided, the stop provided will always be created. Otherwise, stops may be merged with ones that already exist.</param>
        void UpdateMidRouteDepotStopTemplate(MidRouteDepotStopTemplate stop, Depot depot, LoadAction action, 
            TimeSpan? reloadTimeOverride, bool alwaysCreate);


        /// <summary>
        /// Add a pre-configured layover stop to an existing route template
        /// </summary>
        /// <param name="associatedStop">Stop template before which the layover stop will be inserted. </param>
        /// <param name="layoverStop">Stop template clone of type LayoverStop to add</param>
        void AddLayoverStopTemplate(StopTemplate associatedStop, LayoverStopTemplate layoverStop);

        /// <summary>
        /// Update an existing layover stop to an existing route template
        /// </summary>
        /// <param name="stop">Existing LayoverStop to update </param>        
        void UpdateLayoverStopTemplate(LayoverStopTemplate stop);
        
        /// <summary>
        /// Get list of suggested layover stops for a route template
        /// </summary>
        /// <param name="layoverDeparture"></param>
        /// <param name="associatedStopTemplateEntityKey"></param>
        /// <param name="routeTemplateDomainInstance"></param>
        /// <param name="locationsToIncludeWithSuggestions"></param>
        /// <param name="maxResults"></param>        
        /// <returns></returns>
        SuggestLayoverResult SuggestRouteTemplateLayovers(LayoverDeparture layoverDeparture, long associatedStopTemplateEntityKey, DomainInstance routeTemplateDomainInstance,
            List<LayoverLocation> locationsToIncludeWithSuggestions, int maxResults = 10);
        #endregion
    }
}
