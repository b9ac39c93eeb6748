/*
 * Code-behind for the role assignment grid. It copies the grid's selected rows into the view
 * model's SelectedRoleAssignments and supplies the text for the unbound business unit and region
 * columns. Both steps reach the view model through DataContext.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces;
using RoleAssignmentResources = Fenrario.Apex.Client.WPF.Modules.Administration.Views.Resources.RoleAssignmentEditView;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    public partial class RoleAssignmentEditView
    {
        public RoleAssignmentEditView()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent, because assignedGrid exists only once the XAML
            // is loaded.
            assignedGrid.SelectionChanged += SelectionChanged;
        }

        private void SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            // The list is cleared and rebuilt on each selection change, so it always mirrors the
            // grid's full selection rather than only the rows that changed.
            ViewModel.SelectedRoleAssignments.Clear();
            foreach (RoleAssignment roleAssignment in assignedGrid.SelectedItems)
            {
                ViewModel.SelectedRoleAssignments.Add(roleAssignment);
            }
        }

        private void assignedGrid_CustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            // All other columns are left to the grid's normal data handling.
            if (e.Column != businessUnitColumn && e.Column != regionColumn)
            {
                return;
            }

            // ListSourceRowIndex indexes Assignments directly, so the grid's items must stay in
            // the same order as that list.
            var model = ViewModel.Assignments[e.ListSourceRowIndex];

            if (e.Column == businessUnitColumn)
            {
                var businessUnitEntityKey = model.BusinessUnitEntityKey;
                // A null key, or a key of zero or below, means the assignment covers every
                // business unit. For example, key 0 shows AllBusinessUnitsCaption, while key 5
                // with no lookup result shows PermissionDeniedCaption.
                if (businessUnitEntityKey != null && businessUnitEntityKey > 0)
                {
                    var businessUnit = ViewModel.LookupBusinessUnit(businessUnitEntityKey);
                    e.Value = businessUnit == null ? RoleAssignmentResources.PermissionDeniedCaption : businessUnit.ToString();
                }
                else
                {
                    e.Value = RoleAssignmentResources.AllBusinessUnitsCaption;
                }
            }
            else if (e.Column == regionColumn)
            {
                var regionEntityKey = model.RegionEntityKey;
                // Follows the same rules as the business unit column: no positive key shows
                // AllRegionsCaption, and a failed lookup shows PermissionDeniedCaption.
                if (regionEntityKey != null && regionEntityKey > 0)
                {
                    var region = ViewModel.LookupRegion(regionEntityKey);
                    e.Value = region == null ? RoleAssignmentResources.PermissionDeniedCaption : region.ToString();
                }
                else
                {
                    e.Value = RoleAssignmentResources.AllRegionsCaption;
                }
            }
        }

        /// <summary>
        /// Both handlers use this view model without a null check, so the DataContext must hold an
        /// IRoleAssignmentViewModel before the grid raises events.
        /// </summary>
        public IRoleAssignmentViewModel ViewModel
        {
            get
            {
                return this.DataContext as IRoleAssignmentViewModel;
            }

            set
            {
                this.DataContext = value;
            }
        }
    }
}
