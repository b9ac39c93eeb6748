/*
 * Resolves display labels for three categories and three sizes from the current region's business
 * unit, and falls back to project resource defaults when the business unit is not available.
 * Category aliases fall back one at a time when they are null or empty. Size aliases fall back
 * only when the context or business unit is missing. Strategic size aliases use the region
 * context's strategic aliases when the user has planning permission and the context enables them,
 * and otherwise reuse the plain size aliases. Every value is read again on each access, so it
 * follows whatever SingleRegionContext.Current holds at that moment. IsStrategicRouteRelated
 * separately inspects the call stack to tell whether the caller is running inside both a routing
 * view and a strategic route detail panel.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;

using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.Common.Core.Tools
{
    public class BusinessUnitAliasTool
    {
        /// <summary>
        /// Selects which of the three size slots GetSizeAlias and GetStrategicSizeAlias read.
        /// </summary>
        private enum SizeAliasType 
        {
            Size1,
            Size2,
            Size3
        }
        public static string Category1
        {
            get
            {
                // Each check guards the next dereference. An empty alias counts as missing, so a
                // business unit with Category1Alias = "" still shows the resource default.
                if (SingleRegionContext.Current != null && 
                    SingleRegionContext.Current.BusinessUnit != null &&
                    !String.IsNullOrEmpty(SingleRegionContext.Current.BusinessUnit.Category1Alias))
                {
                    return SingleRegionContext.Current.BusinessUnit.Category1Alias;
                }
                return ProjectResources.DefaultCategory1Alias;
            }
        }
        public static string Category2
        {
            get
            {
                if (SingleRegionContext.Current != null &&
                    SingleRegionContext.Current.BusinessUnit != null &&
                    !String.IsNullOrEmpty(SingleRegionContext.Current.BusinessUnit.Category2Alias))
                {
                    return SingleRegionContext.Current.BusinessUnit.Category2Alias;
                }
                return ProjectResources.DefaultCategory2Alias;
            }
        }
        public static string Category3
        {
            get
            {
                if (SingleRegionContext.Current != null &&
                    SingleRegionContext.Current.BusinessUnit != null &&
                    !String.IsNullOrEmpty(SingleRegionContext.Current.BusinessUnit.Category3Alias))
                {
                    return SingleRegionContext.Current.BusinessUnit.Category3Alias;
                }
                return ProjectResources.DefaultCategory3Alias;
            }
        }
        public static string Size1
        {
            get
            {
                return GetSizeAlias(SizeAliasType.Size1);
            }
        }
        public static string Size2
        {
            get
            {
                return GetSizeAlias(SizeAliasType.Size2);
            }
        }
        public static string Size3
        {
            get
            {
                return GetSizeAlias(SizeAliasType.Size3);
            }
        }
        public static string StrategicSize1Alias
        {
            get
            {
                return GetStrategicSizeAlias(SizeAliasType.Size1);
            }
        }
        public static string StrategicSize2Alias
        {
            get
            {
                return GetStrategicSizeAlias(SizeAliasType.Size2);
            }
        }
        public static string StrategicSize3Alias
        {
            get
            {
                return GetStrategicSizeAlias(SizeAliasType.Size3);
            }
        }

        /// <summary>
        /// Once a business unit exists, its alias is returned as stored, even when it is null or
        /// empty. The resource defaults apply only when there is no context or no business unit.
        /// </summary>
        private static string GetSizeAlias(SizeAliasType aliasType)
        {
            if (SingleRegionContext.Current != null &&
                SingleRegionContext.Current.BusinessUnit != null)
            {

                switch (aliasType)
                {
                    case SizeAliasType.Size1:
                        return SingleRegionContext.Current.BusinessUnit.Size1Alias;
                    case SizeAliasType.Size2:
                        return SingleRegionContext.Current.BusinessUnit.Size2Alias;
                    case SizeAliasType.Size3:
                        return SingleRegionContext.Current.BusinessUnit.Size3Alias;
                    default:
                        return "";
                }
            }
            else
            {
                switch (aliasType)
                {
                    case SizeAliasType.Size1:
                        return ProjectResources.DefaultSize1Alias;
                    case SizeAliasType.Size2:
                        return ProjectResources.DefaultSize2Alias;
                    case SizeAliasType.Size3:
                        return ProjectResources.DefaultSize3Alias;
                    default:
                        return "";
                }
            }
        }

        private static string GetStrategicSizeAlias(SizeAliasType aliasType)
        {
            // Both conditions must be true to get the strategic aliases. If either is false, the
            // result equals the matching Size property, which itself comes from the business unit
            // or from the defaults.
            if (UserPermissions.HasPlanning && SingleRegionContext.CurrentUseSPAlias)
            {
                switch (aliasType)
                {
                    case SizeAliasType.Size1:
                        return SingleRegionContext.CurrentSPSize1Alias;
                    case SizeAliasType.Size2:
                        return SingleRegionContext.CurrentSPSize2Alias;
                    case SizeAliasType.Size3:
                        return SingleRegionContext.CurrentSPSize3Alias;
                    default:
                        return "";
                }
            }
            else
            {
                switch (aliasType)
                {
                    case SizeAliasType.Size1:
                        return Size1;
                    case SizeAliasType.Size2:
                        return Size2;
                    case SizeAliasType.Size3:
                        return Size3;
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Returns true only when the current call stack holds a method declared by a class named
        /// in the routing list and also one declared by a class named in the detail panel list.
        /// Matching uses the simple type name, so the namespace is ignored.
        /// </summary>
        public static bool IsStrategicRouteRelated()
        {
            List<String> routingViewType = new List<String>()
            {
                "PlanningManifestView",
                "TerritoryExplorerView"
            };

            List<String> detailPanelType = new List<String>()
            {
                "StrategicRoutePropertyDescriptorList", // Strategic Route
                "RouteCostsPropertyDescriptorList", // Strategic Route Service time and Costs
                "StrategicRouteGridExplorerDetailViewModel" // Strategic Descriptor.
            };

            var stackTrace = new StackTrace();
            var frames = stackTrace.GetFrames().ToList();
            // Frames whose IL offset is unknown (-1) are dropped before the declaring type names
            // are collected.
            frames.RemoveAll(s => s.GetILOffset() == -1);
            var classList = frames.Select(x => x.GetMethod().DeclaringType.Name).ToList();

            // Intersect with Any asks whether at least one name from each list is on the stack.
            // Both must hold, so a detail panel shown outside those views gives false.
            return classList.Intersect(routingViewType).Any() && classList.Intersect(detailPanelType).Any();
        }

        public BusinessUnitAliasTool() { }
    }
}
