using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Modules.Login.ViewModels;
using System;

namespace Fenrario.Apex.Client.WPF.Modules.Login
{
    /// <summary>
    /// A tie between a system message and a save of its state in preferences so that we don't have to keep redisplaying the same message for the same events.
    /// </summary>
    public class SystemMessageReminder
    {
        public SystemMessageReminder()
        {
            SystemMessageKey = 0;
            // New reminders default to the NextLogin option until a stored choice replaces it.
            ReminderOptionIdentifier = SystemMessageReminderOption.NextLogin.Identifier;
        }

        public long SystemMessageKey { get; set; }

        /// <summary>
        /// Identifier that marks how long to wait before showing a dusplicate message to a user. 
        /// See the SystemMessageReminderOption class definitions.
        /// </summary>
        public string ReminderOptionIdentifier { get; set; }

        /// <summary>
        /// A quick check to see if we need to prompt the user with the system message again.  This is because it has been displayed once already.
        /// </summary>
        /// <param name="systemMessageInfo"></param>
        /// <returns></returns>
        public bool IsReminderTimeExpired(SystemMessageInfo systemMessageInfo)
        {
            // Expired once the option's reminder time, derived from the message end time, is at or
            // before the current UTC time. An equal time counts as expired.
            return SystemMessageReminderOption.GetByIdentifier(ReminderOptionIdentifier).GetReminderTimeForMessage(systemMessageInfo.EndTime) <= DateTime.UtcNow;
        }
    }
}
