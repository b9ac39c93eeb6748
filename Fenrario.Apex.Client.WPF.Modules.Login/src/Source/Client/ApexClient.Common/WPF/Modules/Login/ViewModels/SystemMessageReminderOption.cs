/*
 * Defines the fixed set of reminder choices for system messages, each a named offset before the
 * message's end time, with next login as the zero-offset case. An option is valid for a message
 * while its reminder time still lies in the future. The static helper merges the options valid for
 * any of several messages into one list ordered by offset. Stored reminders refer to options by
 * Identifier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Modules.Login.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Login.ViewModels
{
    public class SystemMessageReminderOption
    {
        #region Static Variables

        public static SystemMessageReminderOption NextLogin = new SystemMessageReminderOption("NextLogin",
            ProjectResources.SystemMessagesReminderOptionNextLogin, TimeSpan.FromDays(0));

        public static SystemMessageReminderOption OneDayBeforeEvent = new SystemMessageReminderOption("OneDayBeforeEvent",
            ProjectResources.SystemMessagesReminderOptionOneDayBeforeEvent, TimeSpan.FromDays(1));

        public static SystemMessageReminderOption TwoDaysBeforeEvent = new SystemMessageReminderOption("TwoDaysBeforeEvent",
            ProjectResources.SystemMessagesReminderOptionTwoDaysBeforeEvent, TimeSpan.FromDays(2));

        public static SystemMessageReminderOption OneWeekBeforeEvent = new SystemMessageReminderOption("OneWeekBeforeEvent",
            ProjectResources.SystemMessagesReminderOptionOneWeekBeforeEvent, TimeSpan.FromDays(7));

        public static SystemMessageReminderOption TwoWeeksBeforeEvent = new SystemMessageReminderOption("TwoWeeksBeforeEvent",
            ProjectResources.SystemMessagesReminderOptionTwoWeeksBeforeEvent, TimeSpan.FromDays(14));

        /// <summary>
        /// Declared after the five options because static fields initialize in textual order;
        /// declared earlier, the list would hold nulls.
        /// </summary>
        public static List<SystemMessageReminderOption> AllOptions = new List<SystemMessageReminderOption>
        {
            NextLogin,
            OneDayBeforeEvent,
            TwoDaysBeforeEvent,
            OneWeekBeforeEvent,
            TwoWeeksBeforeEvent
        };

        #endregion

        #region Properties

        public string Identifier { get; private set; }

        public string Description { get; private set; }

        /// <summary>
        /// Subtracted from the message's end time to get the reminder time.
        /// </summary>
        public TimeSpan ReminderTimeOffsetFromMessageEndTime { get; private set; }

        #endregion

        #region Constructors

        public SystemMessageReminderOption(string identifier, string description, TimeSpan expirationOffsetFromEndTime)
        {
            Identifier = identifier;
            Description = description;
            ReminderTimeOffsetFromMessageEndTime = expirationOffsetFromEndTime;
        }

        #endregion

        #region Methods

        public DateTime GetReminderTimeForMessage(DateTime systemMessageEndTime)
        {
            // A zero offset means the reminder time is simply now.
            if (ReminderTimeOffsetFromMessageEndTime.Ticks == 0)
            {
                // Next Login
                return DateTime.UtcNow;
            }

            // For a message ending ten days from now, OneWeekBeforeEvent gives a reminder time
            // three days from now.
            return systemMessageEndTime - ReminderTimeOffsetFromMessageEndTime;
        }

        public bool IsOptionValidForMessage(SystemMessageInfo systemMessageInfo)
        {
            // NextLogin is always valid, and the others only while their reminder time is still
            // ahead; DateTime comparison ignores Kind, so EndTime is compared as if it were UTC.
            return ReferenceEquals(this, NextLogin) || GetReminderTimeForMessage(systemMessageInfo.EndTime) > DateTime.UtcNow;
        }

        public override string ToString()
        {
            return Description;
        }

        #endregion

        #region Static Methods

        public static SystemMessageReminderOption GetByIdentifier(string identifier)
        {
            // Returns null when no option has that identifier.
            return AllOptions.Find(o => o.Identifier == identifier);
        }

        public static List<SystemMessageReminderOption> GetValidReminderOptionsForMessages(List<SystemMessageInfo> systemMessageInfos)
        {
            var reminderOptions = new List<SystemMessageReminderOption>();
            foreach (SystemMessageInfo systemMessageInfo in systemMessageInfos)
            {
                reminderOptions.AddRange(AllOptions.Where(
                    systemMessageReminderOption =>
                        systemMessageReminderOption.IsOptionValidForMessage(systemMessageInfo)).ToList());
            }

            // Distinct compares by reference, which works because every entry is one of the shared
            // static instances.
            reminderOptions = reminderOptions.Distinct().ToList();

            // Ascending by offset, so NextLogin comes first whenever any message was given, and an
            // empty input gives an empty list.
            reminderOptions.Sort((r1, r2) => r1.ReminderTimeOffsetFromMessageEndTime.CompareTo(r2.ReminderTimeOffsetFromMessageEndTime));

            return reminderOptions;
        }

        #endregion
    }
}
