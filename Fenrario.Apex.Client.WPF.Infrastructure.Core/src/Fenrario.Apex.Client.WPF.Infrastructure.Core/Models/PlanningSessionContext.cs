/*
 * Exposes the current planning session through the service locator. Its static helpers return the
 * session's key or mode, or null when there is no context or no session. The three static flags
 * are shared by the whole process, whichever instance Current returns.
 */
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Models
{
	public class PlanningSessionContext
	{
		public PlanningSessionContext(StrategicRoutingSession session)
		{
			Session = session;
		}

		public static long? GetCurrentSessionKey()
		{
			long? currentPlanningSessionEntityKey = null;

			// Both the context and its session must be present; otherwise the key stays null.
			if (PlanningSessionContext.Current != null && PlanningSessionContext.Current.Session != null)
			{
				currentPlanningSessionEntityKey = PlanningSessionContext.Current.Session.EntityKey;
			}
			return currentPlanningSessionEntityKey;
		}

		public static SessionMode? GetPlanningSessionMode()
		{
			if (PlanningSessionContext.Current != null && PlanningSessionContext.Current.Session != null)
			{
				return PlanningSessionContext.Current.Session.Mode;
			}
			return null;
		}

		public static PlanningSessionContext Current
		{
			get { return ServiceLocator.Current.GetInstance<PlanningSessionContext>(); }
		}

		public StrategicRoutingSession Session { get; set; }

		/// <summary>
		/// Static, so these flags are not stored with a session instance and outlive any change of
		/// Current.
		/// </summary>
		public static bool CacheInitialized { get; set; }

		public static bool CurrentSessionIsLockedByAnotherUser { get; set; }

		public static bool FailedToUnlockUsersPriorSession { get; set; }
	}
}
