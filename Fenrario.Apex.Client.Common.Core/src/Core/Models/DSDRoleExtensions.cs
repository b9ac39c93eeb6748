/*
 * Turns a WorkerDSDRole value into its display caption from ProjectResources, so each role shows
 * as localized text.
 */
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class DSDRoleExtensions
    {
        public static string ToLocalizedString(this WorkerDSDRole self)
        {
            switch (self)
            {
                case WorkerDSDRole.None:
                    return ProjectResources.WorkerDSDRoleNoneCaption;
                case WorkerDSDRole.Driver:
                    return ProjectResources.WorkerDSDRoleDriverCaption;
                case WorkerDSDRole.Merchandiser:
                    return ProjectResources.WorkerDSDRoleMerchandiserCaption;
                case WorkerDSDRole.Sales:
                    return ProjectResources.WorkerDSDRoleSalesCaption;
                // Any value that is not one of the four named roles, such as an integer cast to
                // the enum, gets the generic unknown caption instead of throwing.
                default:
                    return ProjectResources.UnknownCaption;
            }
        }
    }
}
