/*
 * Defines the column set for consignee history lists: a consignee text column and a last-access
 * date/time column, neither of them queryable, handed to the base list when the object is built.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using System;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class ConsigneeHistoryPropertyDescriptorList : EntityPropertyDescriptorList<ConsigneeHistory>
    {
        /// <summary>
        /// Field initializers run before the base constructor, so this list is complete when the
        /// constructor body hands it to Initialize; the date column's "G" format is the standard
        /// general date with long time for the current culture.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
        {
            new EntityPropertyDescriptor("consignee", nameof(ConsigneeHistory.Consignee), typeof(ConsigneeHistory))
            {
                Title = ProjectResources.ConsigneeTitle,
                Type = typeof(string),
                IsQueryable = false,
                ListColumnSortIndex = 0
            },
            new EntityPropertyDescriptor("last_accessed_time", nameof(ConsigneeHistory.LastAccessedTime), typeof(ConsigneeHistory))
            {
                Title = ProjectResources.LastAccessedTimeTitle,
                Type = typeof(DateTime),
                IsQueryable = false,
                FormatExpression = "G"
            }
        };


        public ConsigneeHistoryPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
        {
            Initialize(_propertyDescriptors);
        }
    }
}
