using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Picks the in-use row template for grid rows whose Worker, Equipment or Route is in the view
    /// model's in-use or assigned sets; every other row gets the template from the base selector.
    /// </summary>
    public class SpeedAssignRowTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// May be left null; then no row is checked against the view model and every row gets the
        /// base template.
        /// </summary>
        public SpeedAssignViewModel ViewModel { get; set; }

        //We want to customize assigned template rows.  This will select based on the type of row passed in.
        //If the item is not in use on the assigned page, or the item is not one of the types of items handled
        //on the assigned page, we fall back on the default row template that will be coming from the xaml file
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            RowData rowData = item as RowData;
            FrameworkElement element = container as FrameworkElement;

            DataTemplate returnDataTemplate = null;

            if (rowData.Row is Worker)
            {
                Worker worker = rowData.Row as Worker;
                if (ViewModel != null && ViewModel.WorkersInUse.Contains(worker))
                {
                    // The resource is looked up from the row's container upward; if none is found,
                    // the row falls through to the base template.
                    returnDataTemplate = element.TryFindResource("InUseRowDataTemplate") as DataTemplate;
                    if (returnDataTemplate != null)
                        return returnDataTemplate;
                }
            }
            else if (rowData.Row is Equipment)
            {
                Equipment equipment = rowData.Row as Equipment;
                if (ViewModel != null && ViewModel.EquipmentInUse.Contains(equipment))
                {
                    returnDataTemplate = element.TryFindResource("InUseRowDataTemplate") as DataTemplate;
                    if (returnDataTemplate != null)
                        return returnDataTemplate;
                }
            }
            else if (rowData.Row is Route)
            {
                Route route = rowData.Row as Route;
                if (ViewModel != null && ViewModel.AssignedRoutes.Contains(route))
                {
                    returnDataTemplate = element.TryFindResource("InUseRowDataTemplate") as DataTemplate;
                    if (returnDataTemplate != null)
                        return returnDataTemplate;
                }
            }

            returnDataTemplate = base.SelectTemplate(item, container);
            return returnDataTemplate;
        }
    }
}
