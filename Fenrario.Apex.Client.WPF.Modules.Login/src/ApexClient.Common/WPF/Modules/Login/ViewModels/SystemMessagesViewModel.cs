/*
 * Decides which system messages to show at login and saves how long the user wants each one put
 * off. The constructor loads the saved reminder preferences. Populate filters the incoming
 * messages against them and builds the reminder choices. Closing writes the chosen option back for
 * every shown message and then closes. Populate must run before the dialog closes, because saving
 * walks the list that Populate builds.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Login.Resources;
using Fenrario.Apex.Client.WPF.Modules.Login.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Login.ViewModels
{
    public class SystemMessagesViewModel : BaseDialogViewModel
    {
        #region Properties

        public List<SystemMessageInfo> SystemMessagesToDisplay { get; set; } 

        public bool HasMessagesToDisplay
        {
            get
            {
                // False both before Populate has run, when the list is null, and after Populate
                // found nothing to show.
                return SystemMessagesToDisplay != null && SystemMessagesToDisplay.Any();
            }
        }

        public string HeaderText { get; set; }

        public List<SystemMessageReminderOption> ReminderOptions { get; set; }

        public bool ShowReminderOptions { get; set; }

        public SystemMessageReminderOption SelectedReminderOption { get; set; }

        #endregion

        #region Fields

        private readonly SystemMessagesPreferences _preferences;

        #endregion
        
        #region Constructors
        
        public SystemMessagesViewModel(IClientConfigurationDataService clientConfigurationDataService)
        {
            TitleInfo.Title = ProjectResources.SystemMessagesViewTitle;
            _preferences = new SystemMessagesPreferences(clientConfigurationDataService);

            // Preferences are read here, before Populate, because Populate looks up the stored
            // reminders by message key.
            LoadPreferences();
            Close = new DelegateCommandEx<object>(CloseExecute, true);
        }

        #endregion

        #region Methods

        /// <summary>
        /// A message is kept when it has no stored reminder or its reminder time has passed, and
        /// the offered options are those valid for at least one kept message.
        /// </summary>
        public void Populate(SystemMessageInfo[] systemMessageInfos)
        {
            SystemMessagesToDisplay = new List<SystemMessageInfo>();
            foreach (SystemMessageInfo systemMessageInfo in systemMessageInfos)
            {
                SystemMessageReminder reminder = _preferences.GetReminder(systemMessageInfo.Key);
                if (reminder == null || reminder.IsReminderTimeExpired(systemMessageInfo))
                {
                    SystemMessagesToDisplay.Add(systemMessageInfo);
                }
            }

            ReminderOptions = SystemMessageReminderOption.GetValidReminderOptionsForMessages(SystemMessagesToDisplay);
            // The picker is shown only when there is a real choice, meaning two or more options.
            ShowReminderOptions = ReminderOptions.Count > 1;
            // Defaults to the smallest offset. For one message ending in three days, the list is
            // NextLogin, OneDayBeforeEvent, TwoDaysBeforeEvent, so NextLogin is preselected; with
            // no kept messages, this is null.
            SelectedReminderOption = ReminderOptions.Count > 0 ? ReminderOptions[0] : null;
            // Zero or one message uses the singular header.
            HeaderText = SystemMessagesToDisplay.Count > 1 ? SystemMessagesView.HeaderTextPlural : SystemMessagesView.HeaderTextSingular;
        }

        private void CloseExecute(object o)
        {
            SavePreferences();

            FireRequestClose(o);
        }

        private void LoadPreferences()
        {
            _preferences.Deserialize();
        }

        private void SavePreferences()
        {
            foreach (SystemMessageInfo messageInfo in SystemMessagesToDisplay)
            {
                // Expired entries for the message are cleared first, then a reminder is reused or
                // created, and each one gets the same selected option; the file is written once,
                // after the loop.
                _preferences.RemoveExpiredReminders(messageInfo);
                SystemMessageReminder reminder = _preferences.GetReminder(messageInfo.Key);
                if (reminder == null)
                {
                    reminder = new SystemMessageReminder { SystemMessageKey = messageInfo.Key };
                    _preferences.SystemMessageReminders.Add(reminder);    
                }

                reminder.ReminderOptionIdentifier = SelectedReminderOption.Identifier;
            }
            _preferences.Serialize();
        }

        #endregion
    }
}
