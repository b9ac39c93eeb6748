/*
 * Describes the properties of DailyPassAttributes as EntityPropertyDescriptor objects, each bound
 * to a property of PassAttributes by a snake_case identifier and a property name. Each descriptor
 * property builds a new instance on every read. The constructor therefore reads four of them once,
 * stores that list in DefaultPropertyDescriptors and hands the same list to the base Initialize.
 * UpdateActivePasses is built the same way but is not in that default list, so it appears only
 * where a caller reads it directly.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class DailyPassAttributesPropertyDescriptorList : EntityPropertyDescriptorList<DailyPassAttributes>
    {
        /// <summary>
        /// Set once by the constructor. It holds the exact instances given to Initialize, which are
        /// not the objects a later read of the descriptor properties returns.
        /// </summary>
        public List<EntityPropertyDescriptor> DefaultPropertyDescriptors { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DailyPassAttributesPropertyDescriptorList"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="regionContext">The region context.</param>
        public DailyPassAttributesPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            DefaultPropertyDescriptors = new List<EntityPropertyDescriptor>
                                         {
                                             EnforceRouteTemplates,
                                             OnlyCreateRoutesFromTemplates,
                                             AutoGenerateOrders,
                                             WeeklyRoutingBalanceDays,
                                         };

            // Runs after the list is complete, so the base class receives all four descriptors in
            // this order: enforce route templates, only-create-from-templates, auto-generate
            // orders, prefer earlier days.
            Initialize(DefaultPropertyDescriptors);
        }

        public EntityPropertyDescriptor EnforceRouteTemplates
        {
            get
            {
                // Boolean column that may be grouped and is tied to the TurnByTurnNavigation
                // purchasable feature.
                return new EntityPropertyDescriptor("enforce_route_templates", "EnforceRouteTemplates", typeof(PassAttributes))
                       {
                           AllowGrouping = true,
                           Title = ProjectResources.EnforceRouteTemplatesTitle,
                           Type = typeof(Boolean),
                           PurchasableFeature = PurchasableFeaturesEx.TurnByTurnNavigation
                       };
            }
        }

        public EntityPropertyDescriptor OnlyCreateRoutesFromTemplates
        {
            get
            {
                return new EntityPropertyDescriptor("only_create_routes_from_templates", "OnlyCreateRoutesFromTemplates", typeof(PassAttributes))
                       {
                           Title = ProjectResources.OnlyCreateRoutesFromTemplatesTitle,
                           Type = typeof(Boolean)
                       };
            }
        }

        public EntityPropertyDescriptor AutoGenerateOrders
        {
            get
            {
                // Grouping is allowed, but mass edit is turned off for this flag.
                return new EntityPropertyDescriptor("auto_generate_orders", "AutoGenerateOrders", typeof(PassAttributes))
                       {
                           AllowGrouping = true,
                           AllowMassEdit = false,
                           Title = ProjectResources.AutoGenerateOrdersTitle,
                           Type = typeof (bool)
                       };
            }
        }

        public EntityPropertyDescriptor WeeklyRoutingBalanceDays
        {
            get
            {
                // The property named WeeklyRoutingBalanceDays maps to the prefer_earlier_days
                // identifier and the PreferEarlierDays property, with PreferEarlierDaysTitle as
                // its title.
                return new EntityPropertyDescriptor("prefer_earlier_days", "PreferEarlierDays", typeof(PassAttributes))
                       {
                           Title = ProjectResources.PreferEarlierDaysTitle,
                           Type = typeof (bool)
                       };
            }
        }

        public EntityPropertyDescriptor UpdateActivePasses
        {
            get
            {
                // Grouping and mass edit are both off. A new descriptor is returned on each read,
                // so setting fields on one result does not affect the next.
                return new EntityPropertyDescriptor("update_active_passes", "UpdateActivePasses", typeof(PassAttributes))
                       {
                           AllowGrouping = false,
                           AllowMassEdit = false,
                           Title = ProjectResources.UpdateActivePassesTitle,
                           Type = typeof (bool)
                       };
            }
        }
    }
}
