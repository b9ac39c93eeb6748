/*
 * Defines the column descriptors for service-time detail rows of any entity type derived from
 * ServiceTimeDetail, and hands them to the base descriptor list when an instance is built. The
 * nine descriptors are created in an instance field initializer, and C# runs field initializers
 * before the base constructor, so the list is complete by the time the constructor body calls
 * Initialize. Each TimeSpan column takes both its format expression and its validation rule from
 * the same static validator on ServiceTimeDetail, so the displayed format and the check cannot
 * drift apart. The save options come from a getter that builds a fresh options object with every
 * property enabled.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using System;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    ///     The list of ServiceTimeDetail PropertyDescriptors
    /// </summary>
    /// <typeparam name="T">The entity type</typeparam>
    public class ServiceTimeDetailPropertyDescriptorList<T> : EntityPropertyDescriptorList<T> where T : ServiceTimeDetail
    {
        /// <summary>
        ///     List of <see cref="EntityPropertyDescriptor" />
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
        {
            new EntityPropertyDescriptor("days", "Days", typeof(T))
            {
                // The days column renders day-of-week flags through the days-of-the-week renderer;
                // it can be filtered and grouped but not edited, sorted or queried. The eight
                // TimeSpan columns after it come in non-helper and helper pairs (fixed, per-unit
                // variable, bulk fixed, per-unit bulk variable). Only the four helper columns
                // carry the TeamApex purchasable feature and the purchasable column header
                // template.
                Title = ProjectResources.DaysOfTheWeekCaption,
                Type = typeof(DayOfWeekFlags),
                AllowAutoFilter = true,
                AllowColumnFilter = true,
                AllowEditing = false,
                AllowGrouping = true,
                AllowSorting = false,
                DisplayDataTemplateType = typeof(IDaysOfTheWeekRenderer),
                IsQueryable = false
            },

            new EntityPropertyDescriptor("fixed_non_helper", "FixedNonHelper", typeof(T))
            {
                Title = ProjectResources.FixedNonHelperCaption,
                Type = typeof(TimeSpan),
                FormatExpression = ServiceTimeDetail.FixedNonHelperServiceTimeValidator.Expression,
                ValidationRule = ServiceTimeDetail.FixedNonHelperServiceTimeValidator
            },

            new EntityPropertyDescriptor("fixed_helper", "FixedHelper", typeof(T))
            {
                Title = ProjectResources.FixedHelperCaption,
                Type = typeof(TimeSpan),
                FormatExpression = ServiceTimeDetail.FixedHelperServiceTimeValidator.Expression,
                ValidationRule = ServiceTimeDetail.FixedHelperServiceTimeValidator,
                ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer),
                PurchasableFeature = PurchasableFeaturesEx.TeamApex
            },

            new EntityPropertyDescriptor("per_unit_variable_non_helper", "PerUnitVariableNonHelper", typeof(T))
            {
                Title = ProjectResources.VariableNonHelperCaption,
                Type = typeof(TimeSpan),
                FormatExpression = ServiceTimeDetail.VariableNonHelperServiceTimeValidator.Expression,
                ValidationRule = ServiceTimeDetail.VariableNonHelperServiceTimeValidator
            },

            new EntityPropertyDescriptor("per_unit_variable_helper", "PerUnitVariableHelper", typeof(T))
            {
                Title = ProjectResources.VariableHelperCaption,
                Type = typeof(TimeSpan),
                FormatExpression = ServiceTimeDetail.VariableHelperServiceTimeValidator.Expression,
                ValidationRule = ServiceTimeDetail.VariableHelperServiceTimeValidator,
                ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer),
                PurchasableFeature = PurchasableFeaturesEx.TeamApex
            },

            new EntityPropertyDescriptor("bulk_fixed_non_helper", "BulkFixedNonHelper", typeof(T))
            {
                Title = ProjectResources.BulkFixedNonHelperCaption,
                Type = typeof(TimeSpan),
                FormatExpression = ServiceTimeDetail.BulkFixedNonHelperServiceTimeValidator.Expression,
                ValidationRule = ServiceTimeDetail.BulkFixedNonHelperServiceTimeValidator
            },

            new EntityPropertyDescriptor("bulk_fixed_helper", "BulkFixedHelper", typeof(T))
            {
                Title = ProjectResources.BulkFixedHelperCaption,
                Type = typeof(TimeSpan),
                FormatExpression = ServiceTimeDetail.BulkFixedHelperServiceTimeValidator.Expression,
                ValidationRule = ServiceTimeDetail.BulkFixedHelperServiceTimeValidator,
                ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer),
                PurchasableFeature = PurchasableFeaturesEx.TeamApex
            },

            new EntityPropertyDescriptor("per_unit_bulk_variable_non_helper", "PerUnitBulkVariableNonHelper",
                typeof(T))
            {
                Title = ProjectResources.BulkVariableNonHelperCaption,
                Type = typeof(TimeSpan),
                FormatExpression = ServiceTimeDetail.BulkVariableNonHelperServiceTimeValidator.Expression,
                ValidationRule = ServiceTimeDetail.BulkVariableNonHelperServiceTimeValidator
            },

            new EntityPropertyDescriptor("per_unit_bulk_variable_helper", "PerUnitBulkVariableHelper", typeof(T))
            {
                Title = ProjectResources.BulkVariableHelperCaption,
                Type = typeof(TimeSpan),
                FormatExpression = ServiceTimeDetail.BulkVariableHelperServiceTimeValidator.Expression,
                ValidationRule = ServiceTimeDetail.BulkVariableHelperServiceTimeValidator,
                ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer),
                PurchasableFeature = PurchasableFeaturesEx.TeamApex
            }
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceTimeDetailPropertyDescriptorList{T}"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="regionContext">The region context.</param>
        public ServiceTimeDetailPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Reads _savePropertyOptions once, so exactly one freshly built options object is
            // passed. The two trailing flags are passed by position as false and true, the same
            // pair TimeWindowClientDetailPropertyDescriptorList passes. The service-time and
            // time-window type lists name savePropertyOptions instead and leave those flags out.
            Initialize(_propertyDescriptors, _savePropertyOptions, false, true);
        }

        /// <summary>
        ///     Gets save property options
        /// </summary>
        private ServiceTimeDetailPropertyOptions _savePropertyOptions
        {
            // Computed on every read rather than stored, so each access yields a new object.
            get
            {
                // Because a new instance is made per read, changes a caller makes to the returned
                // options do not carry over to the next read.
                ServiceTimeDetailPropertyOptions options = new ServiceTimeDetailPropertyOptions();
                // Switches every property option on, so no property of the detail is left disabled
                // in the saved options.
                options.EnableAllProperties();

                return options;
            }
        }
    }
}
