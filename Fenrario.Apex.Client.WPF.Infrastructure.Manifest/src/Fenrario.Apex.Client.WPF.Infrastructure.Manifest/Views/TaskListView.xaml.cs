/*
 * Shows Task entities in a list grid with grouping turned on, so rows can be grouped by column and
 * every group opens already expanded.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public class TaskListView : BaseListView<Task>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="viewModel"></param>
        /// <param name="gridControl"></param>
        public TaskListView(IBaseListViewModel<Task> viewModel, EntityGridControl<Task> gridControl)
            : base(viewModel, gridControl)
        {
            gridControl.TableView.AllowGrouping = true;
            gridControl.GroupingEnabled = true;
            // Columns are built only after grouping is enabled on both the table view and the
            // grid.
            gridControl.PopulateGridColumns();
            gridControl.AutoExpandAllGroups = true;
        }
    }
}
