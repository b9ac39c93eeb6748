/*
 * Edit view for a report group that binds an entity view model and, once loaded, adds a context
 * menu item to its report child control. The constructor keeps the logger, builds the XAML, sets
 * the view model as DataContext and hooks Loaded. The Loaded handler then rebuilds the child
 * control's extra context menu lists, so the one added entry runs the group view model's
 * UpdateGroupedReportOptions command.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Resources;
using Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    /// <summary>
    /// Interaction logic for ReportGroupEditView.xaml
    /// </summary>
    public partial class ReportGroupEditView : BaseEntityView, IEntityView<ReportGroup>, IResizingAwareView, ICloseableView
    {
        #region initialization

        private ICustomLogger _logger;

        public ReportGroupEditView(IEntityViewModel<ReportGroup> viewModel, ICustomLogger logger)
        {
            _logger = logger;
            InitializeComponent();
            // Unlike the criteria views, this setter accepts null and assigns it to DataContext.
            ViewModel = viewModel;
            Loaded += ReportGroupEditView_Loaded;
        }

        public IEntityViewModel<ReportGroup> ViewModel
        {
            get { return DataContext as IEntityViewModel<ReportGroup>; }
            set { DataContext = value; }
        }//prop
        #endregion

        #region EventHandlers

        /// <summary>
        /// Add context menu to the Report Child Control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ReportGroupEditView_Loaded(Object sender, EventArgs e)
        {
            AddContextMenus();
        }//method

        #endregion

        #region private methods

        /// <summary>
        /// Add context menus to the Grouped Report Child Control
        /// </summary>
        private void AddContextMenus()
        {
            var additionalAssignedContextMenuItems = new List<IContextMenuItem>();

            // The item's action and enabled state come from the UpdateGroupedReportOptions
            // command's Execute and CanExecute. This means the view model must be a
            // ReportGroupViewModel by the time Loaded fires.
            var updateGroupedReportOptionsMenu = new ContextMenuItem("ApplyGroupedReportOptions", ProjectResources.ReportGroupOptionsContextMenuCaption,
                                                                     ProjectResources.ReportGroupOptionsContextMenuTooltip, (ViewModel as ReportGroupViewModel).UpdateGroupedReportOptions.Execute, (ViewModel as ReportGroupViewModel).UpdateGroupedReportOptions.CanExecute, null, _logger);
            additionalAssignedContextMenuItems.Add(updateGroupedReportOptionsMenu);

            // Both lists are cleared first. WPF can raise Loaded again when the view re-enters the
            // visual tree, and clearing makes that replace the item rather than duplicate it; the
            // unassigned list ends up empty.
            ReportChildControl.AdditionalUnassignedContextMenuItems.Clear();
            ReportChildControl.AdditionalAssignedContextMenuItems.Clear();

            ReportChildControl.AdditionalAssignedContextMenuItems.AddRange(additionalAssignedContextMenuItems);
        }//method
        #endregion
    }//class
}//namespace
