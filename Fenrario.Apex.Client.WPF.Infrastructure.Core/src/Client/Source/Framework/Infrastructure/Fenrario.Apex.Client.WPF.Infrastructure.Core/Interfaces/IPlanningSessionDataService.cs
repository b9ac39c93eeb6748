namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using System;
    using Fenrario.Apex.Client.Common.Core.Models;

    /// <summary>
    /// Common interface for all PlanningSession DataService classes.
    /// </summary>
    /// <remarks>This interface has extra operations above the standard EntityDataService interface, hence the need for the interface separation.</remarks>
    public interface IPlanningSessionDataService : IEntityDataService<StrategicRoutingSession>
    {
        /// <summary>
        /// Gets the latest planning routing session.
        /// </summary>
        /// <param name="regionContext">The regionContext to use.</param>
        /// <param name="isCurrentSessionDeleted">True if the current cached route/stop sessions are deleted.</param>
        /// <returns>Returns the latest planning routing session. If the latest session is older than the current date, this method will swap that session for one for today. Returns null on failure.</returns>
        StrategicRoutingSession GetLatestPlanningSession(SingleRegionContext regionContext,  bool isCurrentSessionDeleted = false);

        /// <summary>
        /// Gets the unlocked planning session for user.
        /// </summary>
        /// <param name="regionContext">The regionContext to use.</param>
        /// <returns>The user's unlocked planning session</returns>
        StrategicRoutingSession GetUnlockedPlanningSessionForUser(SingleRegionContext regionContext);

        /// <summary>
        /// Asks the server to create a copy of the most recent Strategic Planning Session with the given session date.
        /// </summary>
        /// <param name="sessionDate">The implicit session date associated with the session.</param>
        /// <returns>A cloned version of the most recently created Strategic Planning Session. Returns null on failure.</returns>
        RoutingSession AutoCreateSession(System.DateTime sessionDate);

        /// <summary>
        /// Asks the server to lock the given Strategic Planning Session.
        /// </summary>
        /// <param name="session">The StrategicRoutingSession to lock.</param>
        /// <param name="regionContext">The region context on which to lock the planning session</param>
        /// <remarks>
        /// Note that this method will throw an exception if the lock is unsuccessful!
        /// </remarks>
        /// <returns>The same session that was passed in, with the LockOwnedBy and LockChangedTime properties updated.</returns>
        StrategicRoutingSession LockPlanningSession(StrategicRoutingSession session, SingleRegionContext regionContext = null);

        /// <summary>
        /// Asks the server to unlock the given Strategic Planning Session.
        /// </summary>
        /// <param name="session">The StrategicRoutingSession to unlock.</param>
        /// <param name="isLoggingout">Indicates if the user logging out</param>
        /// <param name="regionContext">The region context on which to lock the planning session</param>
        /// <remarks>
        /// Note that this method will throw an exception if the unlock is unsuccessful!
        /// </remarks>
        /// <returns>The same session that was passed in, with the LockOwnedBy and LockChangedTime properties updated.</returns>
        StrategicRoutingSession UnlockPlanningSession(StrategicRoutingSession session, bool isLoggingout, SingleRegionContext regionContext = null);

        /// <summary>
        /// Initialize the Planning Session Cache by indicating the session the repositories are working on still.
        /// </summary>
        /// <param name="session">The session.</param>
        void InitializePlanningSessionCache(StrategicRoutingSession session);

        /// <summary>
        /// Releases a given session lock.  This method will generally be called when you know for certain that all changes made in the past within the session
        /// are now permitted to be saved.
        /// </summary>
        /// <param name="lockedSession">The currently locked session</param>
        /// <returns>True if the operation succeeded, false otherwise.</returns>
        bool ReleaseSessionLock(StrategicRoutingSession lockedSession);

        /// <summary>
        /// Updates the planning session cache.
        /// </summary>
        /// <param name="saveChanges">if set to <c>true</c> [save changes].</param>
        /// <param name="lockedSession">The locked session.</param>
        /// <param name="context">The job context to be used.</param>
        /// <param name="refreshData">if set to <c>true</c> [refresh data].</param>
        /// <returns>The job key that was started</returns>
        long? UpdatePlanningSessionCache(bool saveChanges, StrategicRoutingSession lockedSession, UpdateStrategicPlanningSessionCacheJobInfo.JobContext context, bool refreshData = true);

        /// <summary>
        /// Gets the planning session currently initialized in the cache.
        /// </summary>
        /// <returns>The session entity key</returns>
        long? GetCachedSessionEntityKey();
    }
}
