/*
 * Drives a dialog that edits line item actuals in a DevExpress grid and relays grid and editor
 * events to an AdjustLineItemActualsViewModel. The constructor resolves the persisted settings
 * through the Unity container, hooks the data context and cell events, and then assigns the view
 * model. That assignment raises DataContextChanged, which restores the saved grid layout. Edits
 * set the view model's unsaved flag, and committed values push the affected line item into
 * UpdateOrderActualsFromLineItem. On unload the layout XML is written back to the settings.
 * Quantity editors get a focus handler that forwards keyboard focus to the first editor button or
 * selects the text.
 */
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Interaction logic for AdjustLineItemActualsView.xaml
    /// </summary>
    public partial class AdjustLineItemActualsView : BaseDialogView
    {
        private IUnityContainer _container;
        /// <summary>
        /// Settings object taken from the resolved ManifestPersistableSettings; the grid layout is
        /// read from it on data context change and written to it on unload.
        /// </summary>
        private AdjustActualsViewsSettings _settings;

        #region Constructors
        public AdjustLineItemActualsView(AdjustLineItemActualsViewModel viewModel)
            : base()
        {
            InitializeComponent();

            // Outside the designer the container and settings are resolved; in design mode both
            // fields stay null.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _container = ServiceLocator.Current.GetInstance<IUnityContainer>();
                _settings = _container.Resolve<ManifestPersistableSettings>().AdjustActualsViewsSettings;
            }

            // Subscribed before ViewModel is assigned below, so the first DataContext set already
            // restores the saved layout.
            DataContextChanged += new DependencyPropertyChangedEventHandler(AdjustLineItemActualsView_DataContextChanged);

            LineItemActualsGrid.TableView.NavigationStyle = GridViewNavigationStyle.Cell;
            LineItemActualsGrid.TableView.CellValueChanging += TableView_CellValueChanging;
            LineItemActualsGrid.TableView.CellValueChanged += TableView_CellValueChanged;

            // Setting DataContext here fires AdjustLineItemActualsView_DataContextChanged.
            ViewModel = viewModel;
        }
        #endregion
        #region Properties
        public AdjustLineItemActualsViewModel ViewModel
        {
            get { return DataContext as AdjustLineItemActualsViewModel; }
            set { DataContext = value; }
        }
        #endregion
        #region Events
        /// <summary>
        /// Raised while a cell is still being edited, before the value is committed, so the unsaved
        /// flag is set as soon as the user changes a cell.
        /// </summary>
        private void TableView_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            ViewModel.HasUnsavedChanges = true;
        }

        /// <summary>
        /// Runs after the value is committed; only rows that are LineItemActuals are passed on to
        /// recompute the order actuals.
        /// </summary>
        private void TableView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var lineItemActual = e.Row as LineItemActuals;
            if (lineItemActual != null)
            {
                ViewModel.UpdateOrderActualsFromLineItem(lineItemActual);
            }
        }

        /// <summary>
        /// Reacts only to ButtonEdit controls whose Name contains "QuantitiesButtonEditor".
        /// UpdateTarget refreshes the editor's shown value from its binding source, and the view
        /// model is flagged both as changed and as needing validation.
        /// </summary>
        private void Control_EditValueChanging(object sender, EditValueChangingEventArgs e)
        {
            var buttonEdit = sender as ButtonEdit;
            if (buttonEdit != null && buttonEdit.Name.Contains("QuantitiesButtonEditor"))
            {
                buttonEdit.GetBindingExpression(BaseEdit.EditValueProperty).UpdateTarget();
                ViewModel.HasUnsavedChanges = true;
                ViewModel.NeedsValidation = true;
            }
        }

        private void Control_TotalQuantityValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // The sender is the editor, not the row, so the line item is taken from the grid's
            // focused row.
            LineItemActuals lineItemActuals = LineItemActualsGrid.GetFocusedRow() as LineItemActuals;

            if (lineItemActuals != null)
            {
                ViewModel.UpdateOrderActualsFromLineItem(lineItemActuals);
            }
        }

        private void AdjustLineItemActualsView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Restores only when the new DataContext is the expected view model and a layout has
            // been saved before.
            if (DataContext is AdjustLineItemActualsViewModel && _settings.AdjustLineItemActualsGridLayout != null)
            {
                LineItemActualsGrid.RestoreLayoutFromXML(_settings.AdjustLineItemActualsGridLayout, true);
            }
        }
        #endregion

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            _settings.AdjustLineItemActualsGridLayout = LineItemActualsGrid.GetLayoutXML();
        }

        /// <summary>
        /// Attaches the focus handler to the grid CellEditor that hosts this quantity editor.
        /// Removing before adding keeps a single subscription when the editor is loaded more than
        /// once.
        /// </summary>
        private void QuantityEditorLoaded(object sender, System.Windows.RoutedEventArgs e)
        {
            var focusControl = sender as System.Windows.Controls.Control;
            var cellEditor = focusControl.FindVisualParent<DevExpress.Xpf.Grid.CellEditor>();

            if (cellEditor != null)
            {
                cellEditor.GotFocus -= QuantityCellEditorGotFocus;
                cellEditor.GotFocus += QuantityCellEditorGotFocus;
            }
        }

        private void QuantityCellEditorGotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            var cellEditor = sender as DevExpress.Xpf.Grid.CellEditor;
            var buttonEdit = cellEditor.FindVisualChild<DevExpress.Xpf.Editors.ButtonEdit>();

            if (buttonEdit == null || cellEditor == null) { return; }
            //We do this to prevent the recursively keyboard focus loop problem.
            cellEditor.GotFocus -= QuantityCellEditorGotFocus;

            // When the editor shows buttons, focus goes to the first one; otherwise the text box
            // takes focus and its whole text is selected for overwriting.
            if (buttonEdit.ShowEditorButtons && buttonEdit.Buttons.Any())
            { buttonEdit.Buttons[0].Focus(); }
            else
            {
                buttonEdit.Focus();
                buttonEdit.SelectAll();
            }
            // Re-attached after focus has moved, so the next time the cell gains focus the
            // forwarding runs again.
            cellEditor.GotFocus += QuantityCellEditorGotFocus;
        }
    }
}
