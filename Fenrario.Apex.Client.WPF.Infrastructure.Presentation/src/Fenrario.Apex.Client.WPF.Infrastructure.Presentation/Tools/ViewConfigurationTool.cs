/*
 * Builds the default list view configuration for an entity type from its property descriptors, and
 * registers per-route query view configurations in the Unity container. Both builders create an
 * EntityViewConfiguration, apply the optional mapping name, and run SetDefaults and Initialize.
 * They then empty the column lists and rebuild the columns and sort order from the descriptors,
 * finishing by setting the key, name and default flag. They differ only in how the fallback
 * descriptor list is resolved.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools
{
    using Microsoft.Practices.ServiceLocation;
    using Models;

    using System;
    using Common.Core.EntityDescriptors;
    using Common.Core.Models;
    using Common.Foundation.Extensions;
    using Infrastructure.Core.EntityDescriptors;
    using Infrastructure.Core.Models;

    using Microsoft.Practices.Unity;

    using System.Collections.Generic;
    
    /// <summary>
    /// Provides a series of tools to build or manage configurations.
    /// </summary>
    public static class ViewConfigurationTool
    {
        #region Builders

        public static EntityViewConfiguration<T> BuildCannedViewConfiguration<T>(Guid key, string name, EntityPropertyDescriptorList<T> defaultPropertyDescriptorList = null, string containerMappingName = null)
        {
            var returnObject = new EntityViewConfiguration<T>();

            // The mapping name is assigned before SetDefaults and Initialize so it is already in
            // place when they run. A null argument leaves the property as it was.
            if (containerMappingName != null)
            {
                returnObject.ContainerMappingName = containerMappingName;
            }

            returnObject.SetDefaults();
            returnObject.Initialize();

            // Filter setup is turned off and both column lists are emptied after Initialize, so
            // only the columns derived from the descriptors below remain.
            returnObject.AllowFilterSetup = false;
            returnObject.ColumnsToDisplay.Clear();
            returnObject.ColumnsToHide.Clear();
            var container = ServiceLocator.Current.GetInstance<IUnityContainer>();

            IEnumerable<EntityPropertyDescriptor> fields;
            if (defaultPropertyDescriptorList is null)
            {
                // A descriptor list registered under the view key's string form is preferred. When
                // TryResolve finds none, the unnamed registration is used. A list passed in by the
                // caller bypasses the container entirely.
                fields = (container.TryResolve(typeof(EntityPropertyDescriptorList<T>), key.ToString()) as EntityPropertyDescriptorList<T>) ?? container.Resolve<EntityPropertyDescriptorList<T>>();
            }
            else
            {
                fields = defaultPropertyDescriptorList;
            }

            foreach (EntityPropertyDescriptor field in fields)
            {
                // Fields marked Never get no column. Fields marked Always become displayed
                // columns, and any other mode becomes a hidden column.
                if (field.ListViewDisplay != DisplayMode.Never)
                {
                    var column = new ColumnAttributes();

                    column.FixedColumnStyle = field.ListViewLockMode;
                    column.Identifier = field.Name;
                    column.PropertyDescriptor = field;

                    if (field.ListViewDisplay == DisplayMode.Always)
                    {
                        // A sort index below zero means the field adds no sorting. Hidden columns
                        // never add any.
                        if (field.ListColumnSortIndex > -1)
                        {
                            SortingDetail sd = new SortingDetail { Property = field.SortField, Direction = field.ListColumnSortOrder, ColumnIdentifier = field.Identifier };
                            // The detail is inserted at its index when that index is inside the
                            // current list, and appended otherwise. For example, starting from an
                            // empty list, index 2 is appended at position 0, then index 0 is
                            // inserted at 0, which gives the order [0, 2].
                            if (returnObject.SortingDetails.Count > field.ListColumnSortIndex)
                            {
                                returnObject.SortingDetails.Insert(field.ListColumnSortIndex, sd);
                            }
                            else
                            {
                                returnObject.SortingDetails.Add(sd);
                            }
                        }

                        returnObject.ColumnsToDisplay.Add(column);
                    }
                    else
                    {
                        returnObject.ColumnsToHide.Add(column);
                    }
                }
            }

            returnObject.IsDefault = true;
            returnObject.Key = key;
            returnObject.Name = name;

            return returnObject;
        }
        /// <summary>
        /// Follows the same steps as BuildCannedViewConfiguration, except for the fallback
        /// resolution.
        /// </summary>
        public static EntityViewConfiguration<T> BuildCannedViewConfigurationV2<T>(Guid key, string name, EntityPropertyDescriptorList<T> defaultPropertyDescriptorList = null, string containerMappingName = null)
        {
            var viewConfig = new EntityViewConfiguration<T>();

            if (containerMappingName != null)
            {
                viewConfig.ContainerMappingName = containerMappingName;
            }

            viewConfig.SetDefaults();
            viewConfig.Initialize();

            viewConfig.AllowFilterSetup = false;
            viewConfig.ColumnsToDisplay.Clear();
            viewConfig.ColumnsToHide.Clear();

            var container = ServiceLocator.Current.GetInstance<IUnityContainer>();

            IEnumerable<EntityPropertyDescriptor> fields;
            if (defaultPropertyDescriptorList is null)
            {
                // Here the fallback resolves the list registered under containerMappingName. With
                // a null name, Unity resolves the unnamed registration.
                fields = (container.TryResolve(typeof(EntityPropertyDescriptorList<T>), key.ToString()) as EntityPropertyDescriptorList<T>) ?? container.Resolve<EntityPropertyDescriptorList<T>>(containerMappingName);
            }
            else
            {
                fields = defaultPropertyDescriptorList;
            }

            foreach (EntityPropertyDescriptor field in fields)
            {
                if (field.ListViewDisplay != DisplayMode.Never)
                {
                    var column = new ColumnAttributes();

                    column.FixedColumnStyle = field.ListViewLockMode;
                    column.Identifier = field.Name;
                    column.PropertyDescriptor = field;

                    if (field.ListViewDisplay == DisplayMode.Always)
                    {
                        if (field.ListColumnSortIndex > -1)
                        {
                            SortingDetail sd = new SortingDetail { Property = field.SortField, Direction = field.ListColumnSortOrder, ColumnIdentifier = field.Identifier };
                            if (viewConfig.SortingDetails.Count > field.ListColumnSortIndex)
                            {
                                viewConfig.SortingDetails.Insert(field.ListColumnSortIndex, sd);
                            }
                            else
                            {
                                viewConfig.SortingDetails.Add(sd);
                            }
                        }

                        viewConfig.ColumnsToDisplay.Add(column);
                    }
                    else
                    {
                        viewConfig.ColumnsToHide.Add(column);
                    }
                }
            }

            viewConfig.IsDefault = true;
            viewConfig.Key = key;
            viewConfig.Name = name;

            return viewConfig;
        }
        #endregion
        #region Queries

        public static void RegisterQueryRouteViewConfiguration(IUnityContainer container, RouteType routeType)
        {
            // The route's GUID key serves as both the registration name and the configuration key,
            // so each route type gets its own named registration.
            var containerMappingName = routeType.ToGuidKey().ToString();
            string name = routeType.ToLocalizedString();
            Guid key = routeType.ToGuidKey();

            var retrievalExpressions = routeType.ToRetrievalExpressions();

            var additionalExpressions = new List<SimpleExpressionBase>();

            // All retrieval expressions are wrapped in one AndExpression. When there are none, an
            // empty list is passed.
            if (retrievalExpressions.Length > 0) additionalExpressions.Add(new AndExpression { Expressions = retrievalExpressions });

            // Unity calls ContainerInjectionInitialize with these arguments on each instance it
            // builds under this name. The three flags are passed through as given.
            InjectionMethod method = new InjectionMethod("ContainerInjectionInitialize", name, key, additionalExpressions, true, false, false);

            container.RegisterType<EntityViewConfiguration<QueryRoute>, EntityViewConfiguration<QueryRoute>>(containerMappingName, method);
        }

        #endregion
    }
}
