/*
 * Runs text searches through the query service in two ways: Search covers all entity kinds within
 * a number of past days, and SearchByType is limited to one entity type and can be narrowed by an
 * expression and by the current depot filter. Both paths add a trailing wildcard when the text has
 * none. They send a request carrying the session header and SingleRegionContext.Current, and wrap
 * the call in an ApplicationWaitService and a logger info scope. Exceptions go to
 * ServiceTool.HandleServerException and leave the response null, which Search turns into an empty
 * list and SearchByType returns as null.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class SearchService : ISearchService
    {
        #region Injected Properties

        private IEventAggregator _eventAggregator;
        private IQueryService _queryService;
        private IUnityContainer _container;
        private IUserMessageService _userMessageService;
        private ICustomLogger _logger;

        #endregion Injected Properties

        #region Constructor

        public SearchService(IEventAggregator eventAggregator, IQueryService queryService, IUnityContainer container, IUserMessageService userMessageService, ICustomLogger logger)
        {
            _eventAggregator = eventAggregator;
            _queryService = queryService;
            _container = container;
            _userMessageService = userMessageService;
            _logger = logger;
            _logger.SetLoggerName(GetType());
        }

        #endregion  Constructor

        #region Private Methods

        /// <summary>
        /// Return a grouping of search results by search type.
        /// </summary>
        private SearchResponse GetSearchResponse(string searchString, int historyDays, bool retrieveRelatedEntities)
        {   
            //  double check that the search string contents an asterisk.
            if (!searchString.Contains("*"))
            {
                // The wildcard is added only when the text contains no asterisk anywhere: "pump "
                // becomes "pump*", while "*pump " is sent unchanged, trailing space included. A
                // null searchString throws here, before the try block is reached.
                searchString = searchString.Trim() + "*";
            }

            // historyDays is negated into a relative day offset, so 30 becomes a MaxAge of -30
            // days and 0 gives 0.
            var searchOptions = new SearchOptions()
                {
                    MaxAge = new RelativeDateTime() { Unit = TimeUnit.Day, Value = historyDays * -1 },
                    RetrieveRelatedEntities = retrieveRelatedEntities
                };

            SearchResponse response = null;

            //  compose the search request.
            SearchRequest request = new SearchRequest(GetSessionHeader(), GetRegionContext(), searchString, searchOptions);

            try
            {
                var message = string.Format("Searching for items using {0} as search string", searchString);
                // The wait service spans only the server call and is disposed when the call
                // returns or throws.
                using (var patienceService = new ApplicationWaitService())
                {
                    using (_logger.CreateInfoScope(message))
                    {
                        //  request responses to the search request.
                        response = _queryService.Search(request);
                    }
                }          
            }
            catch (Exception ex)
            {
                // After the exception is handled, response is still null, and Search turns that
                // into an empty list.
                ServiceTool.HandleServerException(ex, "QueryService.Search", "Search", _logger);
            }

            return response;
        }

        /// <summary>
        /// Return a grouping of search results by type.
        /// </summary>
        private SearchByTypeResponse GetSearchByTypeResponse<T>(string searchString, int maxResults, SortingDetail order, SimpleExpressionBase expression) where T: DomainEntity, new()
        {
            //  double check that the search string contents an asterisk.
            if (!searchString.Contains("*"))
            {
                searchString = searchString.Trim() + "*";
            }

            // The type is sent by its simple class name from typeof(T).Name, without a namespace.
            // No age limit is set, no total count is requested, and the extended timeout is
            // requested.
            var searchTypeOptions = new SearchTypeOptions
                {
                    MaxAge = null, 
                    MaxResults = maxResults,
                    Order = order,
                    Type = typeof(T).Name,
                    Expression = expression,
                    ReturnTotalItems = false,
                    UseExtendedTimeout = true
                };

            // Only types that implement IDepotContextAwareEntity get the depot filter. A throwaway
            // instance, which the new() constraint makes possible, is created just to ask
            // DepotContext.Current for the server filter expression.
            if (typeof(IDepotContextAwareEntity).IsAssignableFrom(typeof(T)))
            {
                var domainEntity = Activator.CreateInstance<T>() as IDepotContextAwareEntity;
                if (domainEntity != null)
                {
                    var depotContextServerFilterExpression = DepotContext.Current.GetDepotContextServerFilterExpression(domainEntity);
                    if (depotContextServerFilterExpression != null)
                    {
                        // With a caller expression E and a depot filter D, the request uses And(E,
                        // D), so results must satisfy both. With no caller expression, D is used
                        // alone, and a null D leaves E as it was.
                        if (searchTypeOptions.Expression != null)
                        {
                            searchTypeOptions.Expression = new AndExpression
                            {
                                Expressions = new SimpleExpressionBase[] { searchTypeOptions.Expression, depotContextServerFilterExpression }
                            };
                        }
                        else
                        {
                            searchTypeOptions.Expression = depotContextServerFilterExpression;
                        }
                    }
                }
            }

            SearchByTypeResponse response = null;

            //  compose the search request.
            SearchByTypeRequest request = new SearchByTypeRequest(GetSessionHeader(), GetRegionContext(), searchString, searchTypeOptions);

            try
            {
                var message = string.Format("Searching by Type for items using {0} as search string", searchString);
                using (var patienceService = new ApplicationWaitService())
                {
                    using (_logger.CreateInfoScope(message))
                    {
                        //  request responses to the search request.
                        response = _queryService.SearchByType(request);
                    }
                }    
            }
            catch (Exception ex)
            {
                // On failure the response stays null, so SearchByType hands null results back to
                // its caller.
                ServiceTool.HandleServerException(ex, "QueryService.SearchByType", "Search", _logger);
            }

            return response;
        }

        private SessionHeader GetSessionHeader()
        {
            SessionHeader sessionHeader = new SessionHeader();
            // Built fresh for each request from the UserSession currently registered in the
            // container.
            sessionHeader.SessionGuid = _container.Resolve<UserSession>().Guid;

            return sessionHeader;
        }

        private RegionContext GetRegionContext()
        {
            // The region context is read from SingleRegionContext.Current at each request rather
            // than stored.
            return SingleRegionContext.Current;
        }

        #endregion Private Methods

        #region ISearchService Members

        /// <summary>
        /// Search the database for entities using the specified search string within the specified time frame.
        /// </summary>
        public List<CompositeSearchResult> Search(string searchString, int historyDays, bool retrieveRelatedEntities)
        {
            var searchResults = new List<CompositeSearchResult>();

            //  execute request to search for search results for the search string.
            SearchResponse searchResponse = GetSearchResponse(searchString, historyDays, retrieveRelatedEntities);

            // A failed call and a response without SearchResult both yield an empty list, so
            // Search never returns null.
            if (searchResponse != null && searchResponse.SearchResult != null)
            {
                searchResults.AddRange(searchResponse.SearchResult);
            }

            return searchResults;
        }

        /// <summary>
        /// Search the database for entities of the specified type which match the provided search string or
        /// expression.
        /// </summary>
        /// <typeparam name="T">The type of entity being searched for</typeparam>
        /// <param name="searchString">The string to search for</param>
        /// <param name="maxResults">The number of results to return</param>
        /// <param name="order">The property to sort the results by</param>
        /// <param name="expression">Expression used to help limit the search results.</param>
        public RetrievalResults SearchByType<T>(string searchString, int maxResults, SortingDetail order, SimpleExpressionBase expression) where T: DomainEntity, new()
        {
            RetrievalResults results = null;

            SearchByTypeResponse searchByTypeResponse = GetSearchByTypeResponse<T>(searchString, maxResults, order, expression);

            // Unlike Search, a failed call yields null here rather than an empty collection.
            if (searchByTypeResponse != null)
            {
                results = searchByTypeResponse.SearchByTypeResult;
            }

            return results;
        }

        #endregion ISearchService Members
    }
}
