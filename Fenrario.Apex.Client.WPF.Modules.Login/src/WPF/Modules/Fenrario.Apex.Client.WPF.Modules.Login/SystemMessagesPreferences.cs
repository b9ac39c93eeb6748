using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Login.ViewModels;
using Fenrario.Base.Temporal;

namespace Fenrario.Apex.Client.WPF.Modules.Login
{
    /// <summary>
    /// This is a per-user serialized preference file for System Messages.  It's pretty light now, but we'll keep it around
    /// in case we need to add more later.
    /// </summary>
    public class SystemMessagesPreferences : IClientConfigurationData
    {
        private readonly IClientConfigurationDataService _clientConfigurationDataService;

        public SystemMessagesPreferences(IClientConfigurationDataService clientConfigurationDataService)
        {
            _clientConfigurationDataService = clientConfigurationDataService;
            Default();
        }

        /// <summary>
        /// Instances built this way have no data service, so Serialize and Deserialize need the
        /// other constructor.
        /// </summary>
        public SystemMessagesPreferences()
        {
            Default();
        }

        public void Default()
        {
            SystemMessageReminders = new List<SystemMessageReminder>();
        }

        public List<SystemMessageReminder> SystemMessageReminders { get; set; }

        /// <summary>
        /// Gets the reminder option for the specific system message.  Returns null if there is no saved preference for that system message. (Menas that its new for this user.)
        /// </summary>
        public SystemMessageReminder GetReminder(long systemMessageKey)
        {
            // With duplicate keys, only the first matching reminder is returned.
            var index = SystemMessageReminders.FindIndex(r => r.SystemMessageKey == systemMessageKey);
            if (index < 0) return null;
            return SystemMessageReminders[index];
        }

        /// <summary>
        /// Takes a conservative approach and removes all system messages that have reminder times in the past.  We will check on each login.
        /// </summary>
        /// <param name="systemMessageInfo"></param>
        public void RemoveExpiredReminders(SystemMessageInfo systemMessageInfo)
        {
            // Only reminders for this message's key are considered. Expired reminders for other
            // messages stay until their own message is checked.
            SystemMessageReminders.RemoveAll(r => r.SystemMessageKey == systemMessageInfo.Key && r.IsReminderTimeExpired(systemMessageInfo));
        }

        #region IClientConfigurationData Implementation

        public string Identifier => "SystemMessagesPreferences";

        public long SchemaVersion => 1;

        public void Serialize()
        {
            _clientConfigurationDataService.Save(this);
        }

        public void Deserialize()
        {
            // Restore can return this same instance when nothing was restored. The equality check
            // below depends on that.
            var tempObject = (SystemMessagesPreferences) _clientConfigurationDataService.Restore(this);

            if (tempObject != null)
            {
                // The restored list replaces the current one rather than merging with it.
                SystemMessageReminders = tempObject.SystemMessageReminders;
            }

            //if our temporary configuration object is the same as this we didn't actually restore correctly
            if (tempObject == this)
            {
                //save the preferences file so that new versions of the file are written to disk with any new schema changes
                Serialize();
            }
        }

        #endregion
    }
}
