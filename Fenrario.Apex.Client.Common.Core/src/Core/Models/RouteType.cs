/*
 * Central lookup for RouteType: gives each type a localized title, an icon, a numeric entity key,
 * a GUID key and a set of retrieval filter expressions, and folds the day-of-week plan types into
 * day flags. Each method is an independent switch, and the types each one covers differ, so a type
 * can have a GUID but no title, icon or numeric key. ToRetrievalExpressions builds on the
 * RoutePhase and RouteStatus equality helpers and reads the current user from a UserSession
 * resolved through the service locator. DayOfWeekRouteTypes and ToBaseDayOfWeekFlags work together
 * for the seven PlanActive day variants.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using Microsoft.Practices.ServiceLocation;
    using Resources;
    using Base.SystemExtensions;
    using Base.Temporal;
    using Expressions=Fenrario.Apex.Client.Common.Core.Models;

    #region RouteType Extensions

    public static class RouteTypeExtensions
    {
        /// <summary>
        /// Returns the display title for a route type, and an empty string for any type without a
        /// case.
        /// </summary>
        public static String ToLocalizedString(this RouteType self)
        {
            switch (self)
            {
                case RouteType.Archived:
                    return ProjectResources.ArchiveTitle;
                case RouteType.Dispatch:
                    return ProjectResources.DispatchTitle;
                case RouteType.Dispatcher:
                    return ProjectResources.MyRoutesDispatcherTitle;
                case RouteType.PlanActive:
                    return ProjectResources.PlanActiveTitle;
                case RouteType.PlanBuilt:
                    return ProjectResources.PlanBuiltTitle;
                case RouteType.Router:
                    return ProjectResources.MyRoutesRouterTitle;
                case RouteType.Schedule:
                    return ProjectResources.ScheduleTitle;
                case RouteType.All:
                    return ProjectResources.AllRoutesTitle;
                case RouteType.PlanAll:
                    return ProjectResources.PlanAllTitle;
                case RouteType.NonArchived:
                    return ProjectResources.NonArchivedTitle;
                case RouteType.Strategic:
                    return ProjectResources.StrategicTitle;
                case RouteType.PlanActiveMonday:
                    return ProjectResources.PlanActiveMondayTitle; 
                case RouteType.PlanActiveTuesday:
                    return ProjectResources.PlanActiveTuesdayTitle; 
                case RouteType.PlanActiveWednesday:
                    return ProjectResources.PlanActiveWednesdayTitle; 
                case RouteType.PlanActiveThursday:
                    return ProjectResources.PlanActiveThursdayTitle; 
                case RouteType.PlanActiveFriday:
                    return ProjectResources.PlanActiveFridayTitle; 
                case RouteType.PlanActiveSaturday:
                    return ProjectResources.PlanActiveSaturdayTitle; 
                case RouteType.PlanActiveSunday:
                    return ProjectResources.PlanActiveSundayTitle;
                // DepotPlanning reuses the Strategic title, so the two show the same text.
                case RouteType.DepotPlanning:
                    return ProjectResources.StrategicTitle;
                // Queried, Smartphone, InProgress and the other types without a case above get an
                // empty title.
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Picks the icon for a route type, and returns null for types without an image, so callers
        /// must handle a missing bitmap.
        /// </summary>
        public static Bitmap ToLocalizedImage(this RouteType self)
        {
            switch (self)
            {
                case RouteType.Archived:
                    return ProjectResources.ArchivedRoutes;
                case RouteType.Dispatch:
                    return ProjectResources.DispatchRoutes;
                case RouteType.Dispatcher:
                    return ProjectResources.MyRoutesDispatcherRoutes;
                case RouteType.PlanActive:
                    return ProjectResources.PlanActiveRoutes;
                case RouteType.PlanBuilt:
                    return ProjectResources.PlanBuiltRoutes;
                case RouteType.PlanAll:
                    return ProjectResources.PlanAllRoutes;
                case RouteType.Router:
                    return ProjectResources.MyRoutesRouterRoutes;
                case RouteType.Schedule:
                    return ProjectResources.ScheduleRoutes;
                case RouteType.All:
                    return ProjectResources.SearchRoutes;
                case RouteType.NonArchived:
                    return ProjectResources.NonArchivedRoutesImageSmall;
                // Strategic shares the PlanAll image, even though its title differs.
                case RouteType.Strategic:
                    return ProjectResources.PlanAllRoutes;
                case RouteType.PlanActiveMonday: 
                case RouteType.PlanActiveTuesday: 
                case RouteType.PlanActiveWednesday: 
                case RouteType.PlanActiveThursday: 
                case RouteType.PlanActiveFriday: 
                case RouteType.PlanActiveSaturday: 
                // All seven day-specific plan types fall through to the single PlanActive image.
                case RouteType.PlanActiveSunday:
                    return ProjectResources.PlanActiveRoutes;
                // Smartphone has an image here but no title in ToLocalizedString.
                case RouteType.Smartphone:
                    return ProjectResources.MobileDeviceIconImageSmall;
                default:
                    return null;
            }
        }
        /// <summary>
        /// Gives each of 18 route types a distinct negative key from -1 (All) to -18
        /// (PlanActiveSunday); the day types run in order, Monday -12 through Sunday -18.
        /// </summary>
        public static Int64 ToEntityKey(this RouteType self)
        {
            switch (self)
            {
                case RouteType.All:
                    return -1;
                case RouteType.Archived:
                    return -2;
                case RouteType.Dispatch:
                    return -3;
                case RouteType.Dispatcher:
                    return -4;
                case RouteType.PlanActive:
                    return -5;
                case RouteType.PlanBuilt:
                    return -6;
                case RouteType.Router:
                    return -7;
                case RouteType.Schedule:
                    return -8;
                case RouteType.PlanAll:
                    return -9;
                case RouteType.NonArchived:
                    return -10;               
                case RouteType.Strategic:
                    return -11;               
                case RouteType.PlanActiveMonday: 
                    return -12; 
                case RouteType.PlanActiveTuesday: 
                    return -13; 
                case RouteType.PlanActiveWednesday: 
                    return -14; 
                case RouteType.PlanActiveThursday: 
                    return -15; 
                case RouteType.PlanActiveFriday: 
                    return -16; 
                case RouteType.PlanActiveSaturday: 
                    return -17; 
                case RouteType.PlanActiveSunday: 
                    return -18;

                // Types without a key, such as DepotPlanning, Queried and Smartphone, all share 0,
                // so 0 cannot tell them apart.
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Returns a fixed GUID for each listed type; this covers more types than ToEntityKey,
        /// including Queried, DepotPlanning and the status-like types further down. Each value is a
        /// literal, so changing one changes the key every caller receives for that type.
        /// </summary>
        public static Guid ToGuidKey(this RouteType self)
        {
            switch (self)
            {
                case RouteType.All:
                    return new Guid("17FBD07D-C3DA-4EC3-A812-6662FEF1D9B4");
                case RouteType.Archived:
                    return new Guid("4939EE24-B007-4FBA-8380-C7D1099B9E29");
                case RouteType.Dispatch:
                    return new Guid("076C3948-5046-4BC5-BE5C-8F2A45830FE2");
                case RouteType.Dispatcher:
                    return new Guid("6424367F-5BBE-4BCD-9EC0-35711F3EE782");
                case RouteType.PlanActive:
                    return new Guid("0F8204EB-4450-4354-A4E5-2D3F626704B6");
                case RouteType.PlanBuilt:
                    return new Guid("C446A0E0-8511-4B0E-9844-C619983E0037");
                case RouteType.Router:
                    return new Guid("EFC48C22-4657-4DC2-AF8A-924EFF468495");
                case RouteType.Schedule:
                    return new Guid("b97ac114-1715-4468-817c-2536abf06fb8");
                case RouteType.PlanAll:
                    return new Guid("6d5ce8b6-0511-43a5-b699-74ed59622bd1");
                case RouteType.NonArchived:
                    return new Guid("e3f53ab8-b8b2-42d8-ad6b-1cfb2ba8c683");
                case RouteType.Queried:
                    return new Guid("228354bf-0ed8-42cc-a41b-f9bd3500ad9c");
                case RouteType.Strategic:
                    return new Guid("56fa776c-2a4c-4915-93a1-d1ff6e3c336d");
                case RouteType.PlanActiveMonday: 
                    return new Guid("60F6153C-345C-41F2-BBD9-38976A43562F"); 
                case RouteType.PlanActiveTuesday: 
                    return new Guid("8E6E6232-D686-408C-A632-86092A9F0B6E"); 
                case RouteType.PlanActiveWednesday: 
                    return new Guid("562DD1F7-8B43-4F51-8F59-56E39FA115AC"); 
                case RouteType.PlanActiveThursday: 
                    return new Guid("B7D79757-1F75-4D97-8AD7-EF109EB6371C"); 
                case RouteType.PlanActiveFriday: 
                    return new Guid("4DF1EA74-B56C-4783-A335-6F4F47F91C6E"); 
                case RouteType.PlanActiveSaturday: 
                    return new Guid("AA54740A-129B-46E8-BCD2-A3A3F67FDF65"); 
                case RouteType.PlanActiveSunday: 
                    return new Guid("C19A587B-63A7-4393-843E-2CE949E800F1");
                case RouteType.DepotPlanning:
                    return new Guid("f222714b-70b1-4841-ad0d-bd19f7cbdc67");
                case RouteType.InProgress:
                    return new Guid("db688d70-6a73-4916-a654-a37c9dee4abe");
                case RouteType.Finished:
                    return new Guid("2d2cdcd2-f22c-4c6d-ab70-f15da671ea75");
                case RouteType.Completed:
                    return new Guid("461c16bb-020e-4178-9d79-601c4a3b5534");
                case RouteType.Smartphone:
                    return new Guid("933cff64-32b7-4f1c-8f05-4df27a87716c");
                case RouteType.UnplannedRoutes:
                    return new Guid("37681adb-db4b-423c-9307-05cc34c6c108");
                case RouteType.OptimizedRoutes:
                    return new Guid("fd4ae03d-6021-48d5-8781-0771f0850a24");
                case RouteType.GenericOptimizationRoutes:
                    return new Guid("e8c9bcd0-4ffd-4f21-9f81-048de420718c");
                case RouteType.ServicableRoute:
                    return new Guid("fc329c8b-1330-4b31-a86a-fd3256233c5f");
                case RouteType.Open:
                    return new Guid("a1610c65-df8f-42be-8a4c-aec84efe9c38");
                case RouteType.RouterClosed:
                    return new Guid("883f4e13-5694-47ab-aa03-13afcffa9bc8");
                case RouteType.Regular:
                    return new Guid("40d06044-3773-4d8f-9a8a-19b35e4e7f73");
                case RouteType.DispatchBuilt:
                    return new Guid("0fb22eed-39a3-46cf-9d85-77543689901f");
                case RouteType.Speedy:
                    return new Guid("0fcc2c49-411f-4a69-ae88-94ffea19a50a");
                // Unlisted types give Guid.Empty, which all of them share.
                default:
                    return Guid.Empty;
            }
        }

        /// <summary>
        /// Builds the filter expressions used to fetch routes of this type; an empty array means no
        /// conditions are added. How the array's entries are combined is left to the caller.
        /// </summary>
        public static Expressions.SimpleExpressionBase[] ToRetrievalExpressions(this RouteType self)
        {
            // The session is resolved on every call, before the switch, even for types that never
            // read the user.
            UserSession userSession = ServiceLocator.Current.GetInstance<UserSession>();
            switch (self)
            {
                // All adds no conditions, so every route qualifies.
                case RouteType.All:
                    return new Expressions.SimpleExpressionBase[] { };
                case RouteType.Archived:
                    return new Expressions.SimpleExpressionBase[] { RoutePhase.Archive.GetEqualToExpression() };
                case RouteType.Dispatch:
                    return new Expressions.SimpleExpressionBase[] { RoutePhase.Dispatch.GetEqualToExpression() };
                case RouteType.Dispatcher:
                    // Dispatcher narrows dispatch-phase routes to those whose Dispatcher.EntityKey
                    // equals the signed-in user's key.
                    return new Expressions.SimpleExpressionBase[] { 
                        RoutePhase.Dispatch.GetEqualToExpression(), 
                        new Expressions.EqualToExpression() { 
                            PropertyName = "Dispatcher.EntityKey", Value = userSession.User.EntityKey } };
                case RouteType.PlanActive:
                    // PlanActive needs both the plan phase and the Active status; PlanBuilt below
                    // differs only in requiring Built.
                    return new Expressions.SimpleExpressionBase[] { RoutePhase.Plan.GetEqualToExpression(), RouteStatus.Active.GetEqualToExpression() };
                case RouteType.PlanBuilt:
                    return new Expressions.SimpleExpressionBase[] { 
                        RoutePhase.Plan.GetEqualToExpression(), 
                        RouteStatus.Built.GetEqualToExpression()
                    };
                case RouteType.PlanAll:
                    return new Expressions.SimpleExpressionBase[] { RoutePhase.Plan.GetEqualToExpression() };
                case RouteType.Router:
                    // Router is PlanActive narrowed further to routes whose Router.EntityKey is
                    // the current user's key.
                    return new Expressions.SimpleExpressionBase[] { 
                        RoutePhase.Plan.GetEqualToExpression(), 
                        RouteStatus.Active.GetEqualToExpression(),
                        new Expressions.EqualToExpression() { 
                            PropertyName = "Router.EntityKey", Value = userSession.User.EntityKey } 
                    };
                case RouteType.NonArchived:
                    // NonArchived excludes the archive phase and the Built status by wrapping each
                    // equality expression in a NotExpression.
                    return new Expressions.SimpleExpressionBase[] {
                        NotExpression.GetNotExpression<Expressions.EqualToExpression>(RoutePhase.Archive.GetEqualToExpression()),
                        NotExpression.GetNotExpression<Expressions.EqualToExpression>(RouteStatus.Built.GetEqualToExpression())
                    };
                // Schedule returns the same empty array as All.
                case RouteType.Schedule:
                    return new Expressions.SimpleExpressionBase[] { };
                case RouteType.Strategic:
                    return new Expressions.SimpleExpressionBase[] { RoutePhase.Strategic.GetEqualToExpression() };
                // The day-specific plan types, DepotPlanning and the others without a case get no
                // conditions here.
                default:
                    return new Expressions.SimpleExpressionBase[] { };
            }
        }
        /// <summary>
        /// The seven day-specific plan types in Monday-to-Sunday order. The field is readonly, but
        /// the list itself can still be changed by callers.
        /// </summary>
        public static readonly List<RouteType> DayOfWeekRouteTypes = new List<RouteType>() { RouteType.PlanActiveMonday,
            RouteType.PlanActiveTuesday,
            RouteType.PlanActiveWednesday,
            RouteType.PlanActiveThursday,
            RouteType.PlanActiveFriday,
            RouteType.PlanActiveSaturday,
            RouteType.PlanActiveSunday
        };

        /// <summary>
        /// Combines the day-specific route types in the sequence into one DayOfWeekFlags value. For
        /// example, {PlanActiveMonday, Dispatch, PlanActiveFriday} gives Monday | Friday, because
        /// Dispatch matches no case. An empty sequence gives None, and a duplicate changes nothing
        /// because OR-ing the same flag twice has no effect.
        /// </summary>
        public static DayOfWeekFlags ToBaseDayOfWeekFlags(this IEnumerable<RouteType> self)
        {
            DayOfWeekFlags flags = DayOfWeekFlags.None;
            // The lambda captures flags and ORs into it, so the result builds up over the whole
            // sequence.
            self.ForEach(rt =>
                             {
                                 switch (rt)
                                 {
                                     case RouteType.PlanActiveMonday:
                                         flags |= DayOfWeekFlags.Monday;
                                         break;
                                     case RouteType.PlanActiveTuesday:
                                         flags |= DayOfWeekFlags.Tuesday;
                                         break;
                                     case RouteType.PlanActiveWednesday:
                                         flags |= DayOfWeekFlags.Wednesday;
                                         break;
                                     case RouteType.PlanActiveThursday:
                                         flags |= DayOfWeekFlags.Thursday;
                                         break;
                                     case RouteType.PlanActiveFriday:
                                         flags |= DayOfWeekFlags.Friday;
                                         break;
                                     case RouteType.PlanActiveSaturday:
                                         flags |= DayOfWeekFlags.Saturday;
                                         break;
                                     case RouteType.PlanActiveSunday:
                                         flags |= DayOfWeekFlags.Sunday;
                                         break;
                                 }
                             });
            return flags;
        }
    }

    #endregion RouteType Extensions
}
