/*
 * Makes the Stop grid of a Route detail view show an alert row for each Stop whose
 * CancelNeedsAttention flag is set. The constructor installs a nested template selector on the
 * grid's TableView. For every data row, the selector gets the Stop from the row wrapper and looks
 * up the alert template by its key in a shared resource set. If the row is not a Stop, the flag is
 * off or the key is not found, it falls back to the base selector.
 */
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Grid detail view of the Stops of a Route, highlighting canceled Stops.
    /// </summary>
    public class CanceledStopExplorerDetailView : GridExplorerDetailView<Route, Stop>
    {
        #region AlertGridRowTemplateSelector Class
        private class AlertGridRowTemplateSelector : DataTemplateSelector
        {
            #region Fields
            /// <summary>
            /// Static, so every selector instance shares one resource set, created once for the
            /// type.
            /// </summary>
            private static DataTemplates.CanceledStopGridRowTemplates _templates =
                new DataTemplates.CanceledStopGridRowTemplates();
            #endregion

            #region Methods
            public override DataTemplate SelectTemplate(object item, DependencyObject container)
            {
                // Show an alert row for canceled Stops, until they've been acknowledged
                var rowData = item as RowData;
                // The grid passes a RowData wrapper rather than the entity, so the Stop is read
                // from its Row; any other item ends up null and takes the default path.
                var stop = rowData?.Row as Stop;

                if (stop != null)
                {
                    if (stop.CancelNeedsAttention)
                    {
                        // TryFindResource yields null when the key is missing, and the cast yields
                        // null when the resource is not a DataTemplate; either way the base
                        // template is used.
                        var alertTemplate = _templates.TryFindResource("UnacknowledgedCanceledStopRowDataTemplate") as DataTemplate;

                        if (alertTemplate != null)
                            return alertTemplate;
                    }
                }
                // The base DataTemplateSelector returns null, which leaves the grid on its normal
                // row template.
                return base.SelectTemplate(item, container);
            }
            #endregion
        }
        #endregion

        #region Construction
        /// <summary>
        /// Constructor
        /// </summary>
        public CanceledStopExplorerDetailView(EntityGridControl<Stop> entityGridControl,
                                              GridExplorerDetailViewModel<Stop> viewModel,
                                              IUnityContainer container,
                                              GridExplorerDetailContentView contentView,
                                              ManifestPersistableSettings manifestPersistableSettings)
            : base(entityGridControl, viewModel, container, contentView, manifestPersistableSettings)
        {
            ((TableView)EntityGridControl.View).DataRowTemplateSelector = new AlertGridRowTemplateSelector();
        }

        #endregion
    }
}
