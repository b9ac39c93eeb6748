/*
 * Code-behind for the simple order editing view, a tabbed view whose identifier caption comes from
 * the shared order edit resources. The constructor walks the XAML tree to find the line item
 * activity tab and tells its line item list that the master entity is SimpleOrder.
 * SelectDefaultTab and TabControl expose the generated tab control to callers that treat the view
 * as ITabbed.
 */
using System.Diagnostics.CodeAnalysis;
using DevExpress.Xpf.Grid;
using DevExpress.Utils;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Views.Resources;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using DevExpress.Xpf.Core;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views {
    public partial class SimpleOrderEditView : BaseEntityView, IStandardEntityView<SimpleOrder>, ITabbed {
        public SimpleOrderEditView() {
            this.InitializeComponent();
            IsStandardDescribable = false;

            // Set the master entity type in the line item activity tab for lists to work.
            var grid = Content as System.Windows.Controls.Grid;
            // The search assumes the root content is a Grid whose first child is the DXTabControl;
            // if either cast fails, the step is skipped and no master type is set.
            if ( grid != null ) {
                var tabControl = grid.Children[0] as DXTabControl;
                if ( tabControl != null ) {
                    // Stops at the first tab whose content is an OrderLineItemActivityEditView, so
                    // only one such tab gets the master type.
                    foreach ( var item in tabControl.Items ) {
                        if ( item is DevExpress.Xpf.Core.DXTabItem ) {
                            var tabItem = (DevExpress.Xpf.Core.DXTabItem) item;
                            var lineItemActivityEditView = tabItem.Content as OrderLineItemActivityEditView;
                            if ( lineItemActivityEditView != null ) {
                                lineItemActivityEditView.LineItemDetails.MasterEntityType = typeof ( SimpleOrder );
                                break;
                            }
                        }
                    }
                }
            }

            this.IdentifierCaption = Views.Resources.OrderEditView.IdentifierCaption;
        }

        #region IEntityView implementation
        public IEntityViewModel<SimpleOrder> ViewModel {
            [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Windows.DependencyObject.as(System.Windows.DependencyProperty)", Justification = "Acceptable usage.")]
            get { return this.DataContext as IEntityViewModel<SimpleOrder>; }
        }

        public bool IsStandardDescribable { get; private set; }
        public string IdentifierCaption { get; private set; }
        public bool IsIdentifierVisible {
            get { return true; }
        }

        #endregion

        /// <summary>
        /// Selects the first tab only when the control has items; with no tabs, the selection is
        /// left unchanged.
        /// </summary>
        public void SelectDefaultTab()
        {
            if (tabControl.HasItems)
            {
                tabControl.SelectedIndex = 0;
            }
        }

        public DXTabControl TabControl
        {
            get { return tabControl; }
        }
    }
}
