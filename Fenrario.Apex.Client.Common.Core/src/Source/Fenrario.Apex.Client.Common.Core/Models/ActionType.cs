/*
 * Gives each ActionType the text used when reporting or logging an add, update or delete. Error
 * titles come from localized resources, while log labels are fixed English words.
 */
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class ActionTypeExtensions
    {
        /// <summary>
        /// Only Add, Update and Delete have a title; any other value returns null.
        /// </summary>
        public static string GetActionErrorTitle(this ActionType self)
        {
            switch (self)
            {
                case ActionType.Add:
                    return ProjectResources.AddActionErrorTitle;
                case ActionType.Update:
                    return ProjectResources.UpdateActionErrorTitle;
                case ActionType.Delete:
                    return ProjectResources.DeleteActionErrorTitle;
                default:
                    return null;
            }
        }

        /// <summary>
        /// These labels are string literals and are not localized, so they stay the same in every
        /// UI culture; an unlisted value gives null.
        /// </summary>
        public static string GetActionLogLabel(this ActionType self)
        {
            switch (self)
            {
                case ActionType.Add:
                    return "Adding";
                case ActionType.Update:
                    return "Updating";
                case ActionType.Delete:
                    return "Deleting";
                default:
                    return null;
            }
        }
    }

}
