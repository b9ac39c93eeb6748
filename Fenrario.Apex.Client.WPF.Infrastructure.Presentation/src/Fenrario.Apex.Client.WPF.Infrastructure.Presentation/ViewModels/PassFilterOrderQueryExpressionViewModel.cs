/*
 * Query expression view model for PassFilterOrder types that reorders the column list built by the
 * base class. Columns whose name starts with "ServiceLocation" are moved after all other columns.
 * Each group is sorted by title, and the first resulting column is selected.
 */
using System.Linq;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Microsoft.Practices.Prism;
using System;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class PassFilterOrderQueryExpressionViewModel<T> : QueryExpressionViewModel<T> where T : PassFilterOrder
    {
        public PassFilterOrderQueryExpressionViewModel(IUnityContainer container, ICustomLogger logger)
            : base(container, logger)
        {
            var serviceLocationColumns = new List<EntityPropertyDescriptor>();
            var otherColumns = new List<EntityPropertyDescriptor>();
            // Add service Location first, then the remaining columns afterwards
            foreach (var column in Columns)
            {
                // The split tests the column name, but the ordering below uses the column title.
                if (column.Name.StartsWith("ServiceLocation"))
                {
                    serviceLocationColumns.Add(column);
                }
                else
                {
                    otherColumns.Add(column);
                }
            }

            Columns.Clear();
            // For example, other columns titled "Status" and "Amount" come out as Amount, Status,
            // followed by the service location columns in title order.
            Columns.AddRange(otherColumns.OrderBy(c => c.Title));
            Columns.AddRange(serviceLocationColumns.OrderBy(c => c.Title));
            SelectedColumn = Columns.First();
        }
    }
}
