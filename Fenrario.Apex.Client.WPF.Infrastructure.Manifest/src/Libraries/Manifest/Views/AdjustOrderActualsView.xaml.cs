/*
 * Code-behind for a dialog that edits order actuals in a grid. Outside the designer, the
 * constructor takes the persisted settings from the Unity container. It wires the grid and
 * data-context events and then assigns the view model, which raises the data-context handler that
 * restores the saved grid layout; unloading writes the current layout back to the same settings
 * object. Cell edits and changes in quantity button editors mark the view model as having unsaved
 * changes. Quantity cell editors pass focus on to their first editor button or select their text.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// A self-contained view for editing order actuals when only the route actuals manifest level is adjustable.
    /// </summary>
    public partial class AdjustOrderActualsView : BaseDialogView
    {
        #region Private Members

        private IUnityContainer _container;
        private AdjustActualsViewsSettings _settings;

        #endregion

        #region Contructors

        public AdjustOrderActualsView(AdjustOrderActualsViewModel viewModel)
        {
            InitializeComponent();

            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _container = ServiceLocator.Current.GetInstance<IUnityContainer>();
                _settings = _container.Resolve<ManifestPersistableSettings>().AdjustActualsViewsSettings;
            }

            // Subscribed before the view model is assigned below, so the layout restore also runs
            // for the view model passed to the constructor.
            DataContextChanged += AdjustOrderActualsView_DataContextChanged;

            OrderActualsGrid.TableView.NavigationStyle = GridViewNavigationStyle.Cell;
            OrderActualsGrid.TableView.CellValueChanging += TableView_CellValueChanging;

            ViewModel = viewModel;
        }

        #endregion

        #region Public Properties

        public AdjustOrderActualsViewModel ViewModel
        {
            get { return DataContext as AdjustOrderActualsViewModel; }
            set { DataContext = value; }
        }

        #endregion
        
        #region Private Methods

        private void TableView_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            ViewModel.HasUnsavedChanges = true;
        }

        private void Control_EditValueChanging(object sender, EditValueChangingEventArgs e)
        {
            var control = sender as ButtonEdit;

            // Only editors whose Name contains this text are handled; changes in any other editor
            // are ignored here.
            if (control != null && control.Name.Contains("QuantitiesButtonEditor"))
            {
                // Refreshes the editor's EditValue from its bound source before the view model is
                // flagged as changed and needing validation.
                control.GetBindingExpression(BaseEdit.EditValueProperty).UpdateTarget();

                ViewModel.HasUnsavedChanges = true;
                ViewModel.NeedsValidation = true;
            }
        }

        #endregion

        #region Event Handlers

        private void AdjustOrderActualsView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Restores only when a layout was saved earlier; on first use the grid keeps its XAML
            // layout.
            if (DataContext is AdjustOrderActualsViewModel && _settings.AdjustOrderActualsGridLayout != null)
            {
                OrderActualsGrid.RestoreLayoutFromXML(_settings.AdjustOrderActualsGridLayout, true);
            }
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Saves into the shared settings object, so the next instance of this view restores
            // the layout in its data-context handler.
            _settings.AdjustOrderActualsGridLayout = OrderActualsGrid.GetLayoutXML();
        }

        private void QuantityEditorLoaded(object sender, RoutedEventArgs e)
        {
            var cellEditor = VisualTreeTool.FindVisualParent<CellEditor>(sender as Control);

            if (cellEditor != null)
            {   
                // Removing before adding keeps one subscription even when the editor raises Loaded
                // more than once.
                cellEditor.GotFocus -= QuantityCellEditorGotFocus;
                cellEditor.GotFocus += QuantityCellEditorGotFocus;
            }
        }

        private void QuantityCellEditorGotFocus(object sender, RoutedEventArgs e)
        {
            var cellEditor = sender as CellEditor;
            var quantityButtonEditor = VisualTreeTool.FindVisualChild<ButtonEdit>(cellEditor);

            if (quantityButtonEditor == null || cellEditor == null)
            {
                return;
            }

            // Detached while focus moves inside the cell editor, because GotFocus bubbles up from
            // its children and would otherwise re-enter this handler.
            cellEditor.GotFocus -= QuantityCellEditorGotFocus;

            // With visible buttons the first button takes focus; otherwise the text field is
            // focused and its contents selected for overtyping.
            if (quantityButtonEditor.ShowEditorButtons && quantityButtonEditor.Buttons.Any())
            {
                quantityButtonEditor.Buttons[0].Focus();
            }
            else
            {
                quantityButtonEditor.Focus();
                quantityButtonEditor.SelectAll();
            }

            cellEditor.GotFocus += QuantityCellEditorGotFocus;
        }

        #endregion
    }
}
