namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    using Microsoft.Practices.Prism.Events;
    using Microsoft.Practices.Unity;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;

    /// <summary>
    /// Provides access to the planning session data service.
    /// </summary>
    public class PlanningSessionDataService : EntityDataService<StrategicRoutingSession>, IPlanningSessionDataService
    {
        #region class members

        /// <summary>
        /// Private reference to the event aggregator instance used 
        /// by the application.
        /// </summary>
        private readonly IEventAggregator _eventAggregator;

        /// <summary>
        /// License info service, reloaded after planning sessions are deleted so license state
        /// follows the change.
        /// </summary>
        private CustomerLicenseInfoService _customerLicenseInfoService;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="PlanningSessionDataService"/> using the 
        /// injected parameters.
        /// </summary>
        /// <param name="eventAggregator">IEventAggregator used to subscribe unity container created instance of <see cref="StrategicRoutingSession"/>.</param>
        /// <param name="queryService">Instance of <see cref="IQueryService"/> used to retrieve the entities.</param>
        /// <param name="regionContext">Instance of <see cref="RegionContext"/> contains information about the session, service region for updating the entities.</param>      
        /// <param name="container">Instance of <see cref="IUnityContainer"/> used to resolve instances needed by this class.</param>
        /// <param name="userMessageService">Message service used to show messages to a user.</param>
        /// <param name="logger">Logger that used to log.</param>
        public PlanningSessionDataService(IEventAggregator eventAggregator, CustomerLicenseInfoService customerLicenseInfoService, IQueryService queryService, SingleRegionContext regionContext, IUnityContainer container, IUserMessageService userMessageService, ICustomLogger logger)
            : base(eventAggregator, queryService, regionContext, container, userMessageService, logger)
        {
            // Kept separately from the base class so Delete and the lock methods can publish
            // session events.
            _eventAggregator = eventAggregator;
            _customerLicenseInfoService = customerLicenseInfoService;
        }

        #endregion


        #region Private method

        /// <summary>
        /// Sets the default sorting detail for sorting by give order direction.
        /// </summary>
        /// <param name="options">Options to set sorting details.</param>
        private void SetDefaultSortingDetails(ref RetrievalOptions options)
        {
            // Replaces the whole Order array. Callers only reach this when no order was supplied,
            // so an explicit caller order is never overwritten.
            options.Order = new SortingDetail[]
            {
                new SortingDetail
                {
                    // Newest start date first.
                    Property = nameof(StrategicRoutingSession.StartDate),
                    Direction = SortingDetail.OrderType.Descending
                }
            };
        }

        #endregion

        #region IPlanningSessionDataService Members

        /// <summary>
        /// Fetches the strategic routing sessions based on the options.
        /// </summary>
        /// <param name="options">Options to specify retrieval options like
        /// the single result or the collection of entities.
        /// </param>
        /// <param name="info">Info about paging related to retrieval.</param>
        public override List<StrategicRoutingSession> Retrieve(RetrievalOptions options, RetrievalInformation info = null)
        {
            // A null Order and an empty Order both get the default sort. Any non-empty order
            // passes through unchanged.
            if (options.Order == null || !options.Order.Any())
            {
                // Passed by ref so the new order lands in the same options object that is then
                // handed to the base Retrieve.
                SetDefaultSortingDetails(ref options);
            }
            return base.Retrieve(options, info);
        }

        /// <summary>
        /// Mark the specified planning session list Is deleted flag(s) to true and update back to the database.
        /// </summary>
        /// <param name="items">Specifies the List of the strategic routing sessions to be delted.</param>
        /// <returns>true if delete session are successful else false.</returns>
        public override bool Delete(List<StrategicRoutingSession> items)
        {
            // Sessions are soft-deleted: each is flagged and saved back through Update rather than
            // removed. items must not be null.
            foreach (StrategicRoutingSession item in items)
            {
                item.IsDeleted = true;
                // Each deleted session gets a fresh GUID as its description, so no two deleted
                // sessions share one and none keeps its former description.
                item.Description = Guid.NewGuid().ToString();
                // Marked as an update so base.Update persists the flag and description as a normal
                // change.
                item.Action = ActionType.Update;
            }
            // One call for the whole list; the single result covers every item.
            bool isDeleted = base.Update(items);
            if (isDeleted)
            {
                // The deleted event and the license refresh happen only when the update succeeded.
                // The event goes out on the UI thread.
                _eventAggregator.GetEvent<EntitiesDeletedEvent<StrategicRoutingSession>>().PublishOnUI(items);
                _customerLicenseInfoService.RetrievePlanningLicenseInfo();
            }

            return isDeleted;
        }

        /// <summary>
        /// Applies the same newest-start-date default sort as Retrieve when the caller gives no
        /// order.
        /// </summary>
        public override RetrievalResults RetrieveResults(RetrievalOptions options, RetrievalInformation info = null)
        {
            if (options.Order == null || !options.Order.Any())
            {
                SetDefaultSortingDetails(ref options);
            }
            return base.RetrieveResults(options, info);
        }

        /// <summary>
        /// Retrieves the planning session which is not archived and/or  created by the user and that has not been locked by any other user in the current database.
        /// </summary>
        /// <param name="regionContext">Region context provides information required to retrieve data.</param>
        /// <returns>The retrieved strategic session that is not currently locked by a any user.</returns>
        public StrategicRoutingSession GetUnlockedPlanningSessionForUser(SingleRegionContext regionContext)
        {
            // A null context keeps the current override. A non-null one stays set on this service
            // for later calls too, not just this one.
            if (regionContext != null)
            {
                RegionContextOverride = regionContext;
            }

            var regionContextService = Container.Resolve<IRegionContextService>();

            var lastSessionKey = regionContextService.DefaultPlanningSessionEntityKey;
            // if there's a default planning session key, retrieve it
            if (lastSessionKey != null)
            {
                // The stored default session is reused when it still exists and is either unlocked
                // or locked by the current user.
                var lastSession = RetrieveEntityByKey(lastSessionKey.Value);
                // if it was found, and it's either not locked or is locked by the current user... return it.
                if (lastSession != null && (lastSession.LockedByUser == null || (lastSession.LockedByUserEntityKey == Container.Resolve<UserSession>().User.EntityKey)))
                {
                    return lastSession;
                }
            }

            // no default planning session key was found so find any session that is unlocked or locked by the current user
            var sortingDetailList = new List<SortingDetail>();
            // With PageSize 1, the result is the first row under this order: rows are ordered by
            // lock owner key, and within that the oldest created comes first.
            sortingDetailList.Add(new SortingDetail { Direction = SortingDetail.OrderType.Ascending, Property = nameof(StrategicRoutingSession.LockedByUserEntityKey) });
            sortingDetailList.Add(new SortingDetail { Direction = SortingDetail.OrderType.Ascending, Property = nameof(StrategicRoutingSession.CreatedTime) });

            // Requires a resolvable UserSession with a User; the key is both the lock owner filter
            // and the comparison value above.
            var currentUserEntityKey = Container.Resolve<UserSession>().User.EntityKey;

            // Filter: not archived, not deleted, and either locked by the current user or not
            // locked at all.
            var retrievalOptions = new RetrievalOptions
            {
                Expression = new AndExpression
                {
                    Expressions = new SimpleExpressionBase[] 
                    {
                        new EqualToExpression
                        {
                            PropertyName = nameof(StrategicRoutingSession.IsArchived),
                            Value = false
                        }, 
                        new EqualToExpression
                        {
                            PropertyName = nameof(StrategicRoutingSession.IsDeleted),
                            Value = false
                        }, 
                        new OrExpression
                        {
                             Expressions = new SimpleExpressionBase[] 
                            {
                                new EqualToExpression { PropertyName = nameof(StrategicRoutingSession.LockedByUserEntityKey), Value = currentUserEntityKey }, 
                                new EqualToExpression { PropertyName = nameof(StrategicRoutingSession.LockedByUserEntityKey), Value = null }
                            }
                        }
                    }
                },
                PropertyInclusionMode = PropertyInclusionMode.Exclude,
                PageSize = 1,
                Paged = true,
                Order = sortingDetailList.ToArray(),
                Type = typeof(StrategicRoutingSession).Name
            };

            // Goes through the container-registered IPlanningSessionDataService rather than this
            // instance directly. The default sort is not applied because Order is already set.
            var retrievalResults = Container.Resolve<IPlanningSessionDataService>().RetrieveResults(retrievalOptions);
            
            // PageSize 1 gives at most one item, so SingleOrDefault yields that item, or null when
            // nothing matches. A null result object also gives null.
            return retrievalResults?.Items.Cast<StrategicRoutingSession>().SingleOrDefault();
        }

        /// <summary>
        /// Gets the latest Planning Session. Latest planning session is the one that doesn't have Is Archived and Is Deleted flag to true and CreateTime set to latest date.
        /// </summary>
        /// <param name="regionContext">Optional RegionContext mostly used during tests to set the service regions.</param>
        /// <param name="isCurrentSessionDeleted">Flag to specify whether the current session is deleted by another user.</param>
        /// <returns>The latest planning session. Null if none exists.</returns>
        public StrategicRoutingSession GetLatestPlanningSession(SingleRegionContext regionContext, bool isCurrentSessionDeleted = false)
        {
            // Same override rule as above: null keeps the current context, non-null stays in
            // effect afterwards.
            if (regionContext != null)
            {
                RegionContextOverride = regionContext;
            }

            // When the current session was deleted by another user, the stored default key is
            // skipped and the newest session is looked up instead.
            if (!isCurrentSessionDeleted)
            {
                var regionContextService = Container.Resolve<IRegionContextService>();

                // check if there's an entity key
                var entityKey = regionContextService.DefaultPlanningSessionEntityKey;

                if (entityKey.HasValue)
                {
                    // Unlike GetUnlockedPlanningSessionForUser, the default session is returned
                    // here without checking its archived, deleted or lock state.
                    var session = RetrieveEntityByKey(entityKey.Value);

                    // if an entity key was found return it
                    if (session != null)
                    {
                        return session;
                    }

                }
            }
            
            // Newest CreatedTime first. Together with PageSize 1, this makes the single returned
            // row the latest session.
            var sortingDetails = new SortingDetail()
            {
                Direction = SortingDetail.OrderType.Descending,
                Property = nameof(StrategicRoutingSession.CreatedTime) 
            };

            var sortingDetailList = new SortingDetail[] { sortingDetails };

            var expression = new AndExpression
            {
                Expressions = new SimpleExpressionBase[] 
                {
                    new EqualToExpression 
                    {
                        PropertyName = nameof(StrategicRoutingSession.IsArchived), 
                        Value = false
                    }, 
                    new EqualToExpression
                    {
                        PropertyName = nameof(StrategicRoutingSession.IsDeleted), 
                        Value = false 
                    }
                }
            };

            var retrievalOptions = new RetrievalOptions
            {
                Expression = expression,
                PageSize = 1,
                PropertyInclusionMode = PropertyInclusionMode.Exclude,
                Paged = true,
                ReturnTotalItems = true,
                Order = sortingDetailList,
                Type = typeof(StrategicRoutingSession).Name
            };

            // Goes through this class's Retrieve. The explicit order is non-empty, so the default
            // start-date sort does not replace it.
            List<StrategicRoutingSession> result = Retrieve(retrievalOptions);

            // Both a null list and an empty list give null.
            if (result != null && result.Count > 0)
            {
                return result[0];
            }

            return null;
        }

        /// <summary>
        /// Creates a routing session for the specified date.
        /// </summary>
        /// <param name="sessionDate">Specifies the sessionDate.</param>
        /// <returns>Returns the routing session.</returns>
        public RoutingSession AutoCreateSession(DateTime sessionDate)
        {
            // Only the date part is sent; the time of day in sessionDate is dropped before
            // formatting for the server.
            AutoCreateRoutingSessionRequest request = new AutoCreateRoutingSessionRequest
            {
                date = sessionDate.Date.ToServerFormat(),
                SessionHeader = GetSessionHeader(),
                regionContext = this.RegionContext
            };

            // Server failures are reported through HandleServerException and the method returns
            // null, so callers must handle null.
            try
            {
                using (Logger.CreateInfoScope("IRoutingService.AutoCreateRoutingSession"))
                {
                    return RoutingService.AutoCreateRoutingSession(request).AutoCreateRoutingSessionResult;
                }
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "RoutingService.AutoCreateRoutingSession", ProjectResources.CreateRoutesErrorTitle, Logger, true);
            }

            return null;
        }

        /// <summary>
        /// Locks the planning session for editing on the server.
        /// </summary>
        /// <param name="session">Specifies the planning session to be locked.</param>
        /// <returns>Returns the locked planning session.</returns>
        public StrategicRoutingSession LockPlanningSession(StrategicRoutingSession session, SingleRegionContext regionContext = null)
        {
            // The override must be set before the request is built, because the request reads
            // RegionContext.
            if (regionContext != null)
            {
                RegionContextOverride = regionContext;
            }

            // The request carries only the session's key; the server's answer replaces the local
            // object on success.
            OpenStrategicRoutingSessionRequest request = new OpenStrategicRoutingSessionRequest
            {
                SessionHeader = GetSessionHeader(),
                context = RegionContext,
                strategicRoutingSessionKey = session.EntityKey
            };

            try
            {
                using (Logger.CreateInfoScope("IRoutingService.OpenStrategicRoutingSession"))
                {
                    session = Container.Resolve<IRoutingService>().OpenStrategicRoutingSession(request).OpenStrategicRoutingSessionResult;
                    return session;
                }
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "RoutingService.OpenStrategicRoutingSession", ProjectResources.PlanningSessionErrorTitle, Logger, true);
                // On failure, the caller's original session object is returned unchanged.
                return session;
            }
            finally
            {
                // Runs on every path, so the updated event always fires: with the server copy on
                // success, or the original session on failure.
                _eventAggregator.GetEvent<EntitiesUpdatedEvent<StrategicRoutingSession>>().PublishOnUI(new List<StrategicRoutingSession> { session });
            }
        }

        /// <summary>
        /// Unlocks the planning session for editing on the server.
        /// </summary>
        /// <param name="session">Specifies the planning session to be unlocked.</param>
        /// <param name="isLoggingout">Determines if unlock is triggered as part of log out</param>
        /// <returns>Returns the unlocked planning session.</returns>
        public StrategicRoutingSession UnlockPlanningSession(StrategicRoutingSession session, bool isLoggingout, SingleRegionContext regionContext = null)
        {
            // Set before the request is built so the request uses the overriding context.
            if (regionContext != null)
            {
                RegionContextOverride = regionContext;
            }
            CloseStrategicRoutingSessionRequest request = new CloseStrategicRoutingSessionRequest
            {
                SessionHeader = GetSessionHeader(),
                context = RegionContext,
                strategicRoutingSessionKey = session.EntityKey
            };

            try
            {
                using (Logger.CreateInfoScope("IRoutingService.CloseStrategicRoutingSession"))
                {
                    session = RoutingService.CloseStrategicRoutingSession(request).CloseStrategicRoutingSessionResult;
                    return session;
                }
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "RoutingService.CloseStrategicRoutingSession", ProjectResources.PlanningSessionErrorTitle, Logger, true);
                // On failure, the original session is returned and, unless logging out, still
                // published as updated.
                return session;
            }
            finally
            {
                // if logging out skip sending this event since the view model instance could be null
                if (!isLoggingout)
                {
                    _eventAggregator.GetEvent<EntitiesUpdatedEvent<StrategicRoutingSession>>().PublishOnUI(new List<StrategicRoutingSession> { session });
                }
            }
        }

        /// <summary>
        /// Initializes the caches used for the strategic routig session.
        /// </summary>
        /// <param name="session">Specifies the planning session, for which to build the cache.</param>
        public void InitializePlanningSessionCache(StrategicRoutingSession session)
        {
            // Unlike the lock methods, this method has no override parameter and always uses the
            // current RegionContext.
            InitializeStrategicRoutingSessionCacheRequest request = new InitializeStrategicRoutingSessionCacheRequest
            {
                SessionHeader = GetSessionHeader(),
                context = RegionContext,
                strategicRoutingSessionKey = session.EntityKey
            };
            using (Logger.CreateInfoScope("IRoutingService.InitializePlanningSessionCache"))
            {
                // The proxy must also be a WCF IClientChannel. The timeout is raised to five
                // minutes only for this call and then set back to the saved value; any other call
                // on the same channel during that window also gets the longer timeout.
                var timeout = ((IClientChannel)RoutingService).OperationTimeout;
                ((IClientChannel)RoutingService).OperationTimeout = System.TimeSpan.FromMinutes(5); // increasing timeout - this might take a while on large session.
                // This method has no catch, so server exceptions reach the caller instead of going
                // through HandleServerException.
                RoutingService.InitializeStrategicRoutingSessionCache(request);
                ((IClientChannel)RoutingService).OperationTimeout = timeout;
            }
        }

        /// <summary>
        /// Releases the lock on the strategic session.
        /// </summary>
        /// <param name="lockedSession">The strategic routing session for which to release the lock.</param>
        /// <returns>Whether or not the lock was successfully released.</returns>
        public bool ReleaseSessionLock(StrategicRoutingSession lockedSession)
        {
            ReleaseStrategicSessionLockRequest request = new ReleaseStrategicSessionLockRequest
            {
                SessionHeader = GetSessionHeader(),
                context = RegionContext,
                strategicSessionDto = new DomainInstance { EntityKey = lockedSession.EntityKey, Version = lockedSession.Version }
            };

            try
            {
                using (Logger.CreateInfoScope("IRoutingService.ReleaseSessionLock"))
                {
                    // From here on, lockedSession is the server's copy, which is what the finally
                    // block publishes on success.
                    lockedSession = RoutingService.ReleaseStrategicSessionLock(request).ReleaseStrategicSessionLockResult;

                    // Only the session held in PlanningSessionContext is swapped for the server
                    // copy, and only when the keys match.
                    if ((PlanningSessionContext.Current != null) && (PlanningSessionContext.Current.Session != null) &&
                                     // check if the same session that was locked while starting the planning module page is accidently
                                     // released from another module page                                                
                                     lockedSession.EntityKey == PlanningSessionContext.Current.Session.EntityKey)
                    {
                        // HasUnsavedChanges is carried over from the context's session, so local
                        // unsaved-change state survives the swap to the server copy.
                        lockedSession.HasUnsavedChanges = PlanningSessionContext.Current.Session.HasUnsavedChanges;
                        PlanningSessionContext.Current.Session = lockedSession;
                    }
                    // True means the server call succeeded, whether or not the context session was
                    // replaced.
                    return true;
                }
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "RoutingService.ReleaseSessionLock", ProjectResources.PlanningSessionErrorTitle, Logger, true);
                return false;
            }
            finally
            {
                // Published on every path. On failure the caller's original session is sent.
                _eventAggregator.GetEvent<EntitiesUpdatedEvent<StrategicRoutingSession>>().PublishOnUI(new List<StrategicRoutingSession> { lockedSession });
            }
        }

        /// <summary>
        /// Queries the backend service to retrieve the entity key of the strategic routing session,
        /// which is open for the current user.
        /// </summary>
        /// <returns>
        /// Nullable Long
        /// </returns>
        public long? GetCachedSessionEntityKey()
        {
            // Only the session header is sent; unlike the other requests, no region context goes
            // with it.
            RetrieveCachedUserStrategicRoutingSessionRequest request = new RetrieveCachedUserStrategicRoutingSessionRequest
            {
                SessionHeader = GetSessionHeader()
            };
            RetrieveCachedUserStrategicRoutingSessionResponse response = null;

            try
            {
                using (Logger.CreateInfoScope("IRoutingService.GetCachedSessionEntityKey"))
                {
                    response = RoutingService.RetrieveCachedUserStrategicRoutingSession(request);
                }

                // A null response and a null result both give null, meaning no cached session for
                // this user.
                if (response != null && response.RetrieveCachedUserStrategicRoutingSessionResult != null)
                {
                    return response.RetrieveCachedUserStrategicRoutingSessionResult.EntityKey;
                }
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "RoutingService.GetCachedSessionEntityKey", ProjectResources.CreateRoutesErrorTitle, Logger, true);
            }

            return null;
        }

        /// <summary>
        /// Communicates with the Async Jobs, to commit the changes back to the database, if specified, and refresh the
        /// caches with the latest data.
        /// </summary>
        /// <param name="saveChanges">Specificies whether to save current session changes to the server.</param>
        /// <param name="lockedSession">The lockedSession that needs to be committed.</param>
        /// <param name="context">Specifies the context of executing this job.</param>
        /// <param name="refreshData">Setting whether to refresh the data with latest values from the database.</param>
        /// <returns>
        /// Nullable Long, containing the entity key of the created job.
        /// </returns>
        public long? UpdatePlanningSessionCache(bool saveChanges, StrategicRoutingSession lockedSession, UpdateStrategicPlanningSessionCacheJobInfo.JobContext context, bool refreshData = true)
        {
            // SaveChangesToDB decides whether the server job writes the session changes to the
            // database before the caches are refreshed.
            UpdateStrategicRoutingSessionCacheRequest request = new UpdateStrategicRoutingSessionCacheRequest
            {
                SessionHeader = GetSessionHeader(),
                context = RegionContext,
                parameters = new UpdateStrategicPlanningSessionCacheJobParameters
                {
                    SaveChangesToDB = saveChanges,
                    StrategicRoutingSessionPkey = lockedSession.EntityKey
                }
            };

            try
            {
                UpdateStrategicRoutingSessionCacheResponse response = null;
                using (Logger.CreateInfoScope("IRoutingService.UpdateStrategicRoutingSessionCache"))
                {
                    response = RoutingService.UpdateStrategicRoutingSessionCache(request);
                }

                // The server's result is the entity key of the created job. It is both published
                // as job info and returned.
                if (response != null)
                {
                    UpdateStrategicPlanningSessionCacheJobInfo info = new UpdateStrategicPlanningSessionCacheJobInfo
                    {
                        EntityKey = response.UpdateStrategicRoutingSessionCacheResult,
                        DisplayProgress = true,
                        Context = context,
                        Session = lockedSession,
                        IsSavingChanges = saveChanges
                    };

                    // Uses Publish, not PublishOnUI as elsewhere in this class, so the thread that
                    // handlers run on depends on how they subscribed.
                    _eventAggregator.GetEvent<EntitiesCreatedEvent<UpdateStrategicPlanningSessionCacheJobInfo>>().Publish(new List<UpdateStrategicPlanningSessionCacheJobInfo> { info });
                    return response.UpdateStrategicRoutingSessionCacheResult;
                }
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "RoutingService.UpdateStrategicRoutingSessionCache", ProjectResources.CreateRoutesErrorTitle, Logger, true);
            }

            return null;
        }
        #endregion
    }
}
