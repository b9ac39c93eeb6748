/*
 * Code-behind for a grid where each stop's actual times, cancellation and quantities are edited.
 * Grid cell edits are copied onto StopActuals rows and then reported through the view model's
 * UpdateStopsProperty. The view model raises StopsUpdatedEvent, which refreshes the grid. Quantity
 * editors mark the view model as unsaved and needing validation, ignore spin input, and hand focus
 * to their first popup button. The grid layout is restored from persisted settings when a view
 * model becomes the data context, and saved back when the view unloads.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Printing;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Interaction logic for AdjustRouteActualsView.xaml
    /// </summary>
    public partial class AdjustRouteActualsView
    {
        readonly IUnityContainer _container;
        /// <summary>
        /// Holds the persisted grid layout. It is read on data context change and written on
        /// unload, and is only resolved outside the designer.
        /// </summary>
        private readonly AdjustActualsViewsSettings _settings;

        public AdjustRouteActualsView(AdjustRouteActualsViewModel viewModel)
        {
            InitializeComponent();

            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _container = ServiceLocator.Current.GetInstance<IUnityContainer>();
                _settings = _container.Resolve<ManifestPersistableSettings>().AdjustActualsViewsSettings;
            }

            // Cell navigation lets MovePrevCell and MoveNextCell in the IsCancelled handling move
            // focus between individual cells.
            StopActualsGrid.TableView.NavigationStyle = GridViewNavigationStyle.Cell;

            // Subscribed before ViewModel is assigned, so that assignment raises
            // DataContextChanged, which restores the layout and hooks StopsUpdatedEvent.
            DataContextChanged += AdjustRouteActualsView_DataContextChanged;
            ViewModel = viewModel;
            StopActualsGrid.TableView.CellValueChanging += TableView_CellValueChanging;
            StopActualsGrid.TableView.DataRowTemplateSelector = new StopActualsGridRowTemplateSelector();

            DefaultSize = new Size(900, 0);

            MinHeight = 400;
            MinWidth = 600;
        }

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        /// <value>The view model.</value>
        public AdjustRouteActualsViewModel ViewModel
        {
            // Returns null when the data context is anything other than this view model type.
            get { return DataContext as AdjustRouteActualsViewModel; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Copies the value being edited straight onto the row instead of waiting for the edit to
        /// commit. Rows that are not StopActuals, and null values, skip the copy but still call
        /// UpdateStopsProperty.
        /// </summary>
        private void TableView_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            var rowStop = e.Row as StopActuals;        
            if (rowStop == null || e.Value == null)
            {
                ViewModel.UpdateStopsProperty();
                return;
            }

            // Only the three time columns and IsCancelled are copied here; other columns go
            // straight to the update call.
            switch (e.Column.FieldName)
            {
                case "ArrivalTimeValue":
                    rowStop.ArrivalTimeValue = (DateTime?) e.Value;
                    break;
                case "DepartureTimeValue":
                    rowStop.DepartureTimeValue = (DateTime?) e.Value;
                    break;
                case "ServiceStartTimeValue":
                    rowStop.ServiceStartTimeValue = (DateTime?) e.Value;
                    break;
                case "IsCancelled":
                    rowStop.IsCancelled = (bool)e.Value;
                    // Cancelling moves focus back one cell. Un-cancelling moves forward and fills
                    // any time still at DateTime.MinValue with the date part of ArrivalTime
                    // (arrival and service start) or CompleteTime (departure), or today when that
                    // value is null. For example, an ArrivalTime of 14:30 gives midnight of that
                    // same day.
                    if (rowStop.IsCancelled)
                        StopActualsGrid.TableView.MovePrevCell();
                    else
                    {
                        StopActualsGrid.TableView.MoveNextCell();
                        // Set Default times for completing stop if they have been cancelled.
                        if (rowStop.ArrivalTimeValue == DateTime.MinValue)
                            rowStop.ArrivalTimeValue = ViewModel.ArrivalTime == null? DateTime.Today: ViewModel.ArrivalTime.Value.Date;

                        if (rowStop.ServiceStartTimeValue == DateTime.MinValue)
                            rowStop.ServiceStartTimeValue = ViewModel.ArrivalTime == null ? DateTime.Today : ViewModel.ArrivalTime.Value.Date;

                        if (rowStop.DepartureTimeValue == DateTime.MinValue)
                            rowStop.DepartureTimeValue = ViewModel.CompleteTime == null ? DateTime.Today : ViewModel.CompleteTime.Value.Date;
                    }
                    break;
            }
            ViewModel.UpdateStopsProperty();
            return;
        }

        /// <summary>
        /// Only ButtonEdits whose name contains QuantitiesButtonEditor flag the view model. Any
        /// other sender, or a sender that is not a ButtonEdit, is ignored.
        /// </summary>
        private void ButtonEdit_EditValueChanging(object sender, EditValueChangingEventArgs e)
        {
            var buttonEdit = sender as ButtonEdit;
            if (buttonEdit != null)
            {
                if (buttonEdit.Name.Contains("QuantitiesButtonEditor"))
                {
                    ViewModel.HasUnsavedChanges = true;
                    ViewModel.NeedsValidation = true;
                }
            }                
        }

        // For Serviceable Stops, there are multiple totals (total, over, short, damaged), 
        // but only one quantity detail (edited via quantity popup). If there is only
        // one quantity detail item, then changes to the totals update the quantity detail
        // item in order to keep them in sync.
        private void ButtonEdit_TotalQuantityValueChanged(object sender, EditValueChangedEventArgs e)
        {
            var stop = StopActualsGrid.GetFocusedRow() as ServiceableStopActuals;
            var buttonEdit = sender as ButtonEdit;
            if (buttonEdit == null || stop == null || stop.IsCancelled)
                return;

            // The editor name drives the mapping. The lower-cased name decides pickup or delivery
            // by substring, and the text before "buttoneditor", in its original case, is used as a
            // property name. For example, a name like "PickupOverButtonEditor" targets a property
            // named PickupOver if one exists.
            var buttonName = buttonEdit.Name.ToLower();

            bool isPickup = buttonName.Contains("pickup");
            bool isDelivery = buttonName.Contains("delivery");

            bool isSingleRelatedQuantityDetail = isPickup && stop.HasSinglePickupQuantityDetail ||
                                              isDelivery && stop.HasSingleDeliveryQuantityDetail;

            if (isSingleRelatedQuantityDetail)
            {
                var buttonEditorIndex = buttonName.IndexOf("buttoneditor");
                // Requires a non-empty prefix. A result of -1 (not found) or 0 sets nothing.
                if (buttonEditorIndex > 0)
                {
                    var propertyName = buttonEdit.Name.Substring(0, buttonEditorIndex);
                    try
                    {
                        var e2PropInfo = typeof(ServiceableStopActuals).GetProperty(propertyName);
                        if (e2PropInfo != null)
                        {
                            double isNum = 0;
                            // TryParse leaves isNum at 0 for null or unparseable input, so such
                            // edits write 0 to the property.
                            double.TryParse(Convert.ToString(e.NewValue), out isNum);
                            e2PropInfo.SetValue(stop, isNum, null);
                            return;
                        }
                    }
                    catch (AmbiguousMatchException)
                    {
                    }
                }
            }
        }

        private void QuantityPopup_ValueChanging(object sender, EditValueChangingEventArgs e)
        {
            var buttonEdit = sender as ButtonEdit;
            if (buttonEdit != null)
            {
                if (buttonEdit.Name.Contains("QuantitiesButtonEditor"))
                {
                    // Pushes the binding source's value back into the editor before the view model
                    // is flagged.
                    buttonEdit.GetBindingExpression(BaseEdit.EditValueProperty).UpdateTarget();
                    ViewModel.HasUnsavedChanges = true;
                    ViewModel.NeedsValidation = true;
                }
            }
        }

        /// <summary>
        /// Each time the grid shows a TextEdit, spin input is suppressed on it. The hooks are
        /// removed in TextEdit_IsVisibleChanged once the editor hides.
        /// </summary>
        private void TableView_ShownEditor(object sender, EditorEventArgs e)
        {
            var tableView = sender as TableView;
            if (tableView != null)
            {
                var textEdit = tableView.ActiveEditor as TextEdit;
                if (textEdit != null)
                {
                    textEdit.IsVisibleChanged += TextEdit_IsVisibleChanged;
                    textEdit.Spin += Edit_Spin;
                }
            }
        }

        private void TextEdit_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var textEdit = sender as TextEdit;
            if (textEdit != null && !textEdit.IsVisible)
            {
                textEdit.IsVisibleChanged -= TextEdit_IsVisibleChanged;
                textEdit.Spin -= Edit_Spin;
            }
        }

        private void QuantityButtonEditor_EditorActivated(object sender, RoutedEventArgs e)
        {
            var buttonEdit = sender as ButtonEdit;
            if (buttonEdit != null)
            {
                // Quantity ButtonEdits get the same spin suppression when they are activated.
                buttonEdit.Spin += Edit_Spin;
            }
        }

        private void Edit_Spin(object sender, SpinEventArgs e)
        {
            // Marking the event handled stops the editor's own spin from changing the value.
            e.Handled = true;
        }

        /// <summary>
        /// Only the ButtonEdit within the cell editor should receive focus as this editor can then manage focus to 
        /// ensure that the edit can be toggled to a visible edit state yet the faux edit state can receive focus 
        /// at the same time so that they can open popup forms etc.
        /// 
        /// For Serviceable Stops, the focusable ButtonEdit receives focus and then the first (or only) popup button
        /// is given focus to be edited by the user.
        /// </summary>
        private void QuantityEditorLoaded(object sender, RoutedEventArgs e)
        {
            // Finds the enclosing grid CellEditor of the loaded control; nothing is hooked if
            // there is none.
            var cellEditor = (sender as Control).FindVisualParent<CellEditor>();
            if (null != cellEditor)
            {
                // Remove potential double add
                cellEditor.GotFocus -= QuantityCellEditorGotFocus;
                cellEditor.GotFocus += QuantityCellEditorGotFocus;
            }
        }

        private void QuantityCellEditorGotFocus(object sender, RoutedEventArgs e)
        {
            var cellEditor = sender as CellEditor;
            var buttonEdit = cellEditor.FindVisualChild<ButtonEdit>();
            if (buttonEdit == null || cellEditor == null)
                return;

            // remove the handler so as not to handle and focus the button that owns the event!!!!
            cellEditor.GotFocus -= QuantityCellEditorGotFocus;

            // With visible buttons, the first button gets focus so Return or Space can run its
            // command through QuantityEditorButtonKeyDown. Otherwise the text is focused and fully
            // selected for typing.
            if (buttonEdit.ShowEditorButtons && buttonEdit.Buttons.Any())
            {
                buttonEdit.Buttons[0].Focus();
            }
            else
            {
                buttonEdit.Focus();
                buttonEdit.SelectAll();
            }

            // reattach the handler
            cellEditor.GotFocus += QuantityCellEditorGotFocus;
        }

        /// <summary>
        /// Allows the return and space keys to execute the commands associated with popup edits for quantities.
        /// </summary>
        private void QuantityEditorButtonKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Space)
            {
                var editorButton = sender as ButtonInfo;
                // The focused grid row is passed as the command parameter.
                editorButton.Command.Execute(StopActualsGrid.GetFocusedRow());
            }
        }

        /// <summary>
        /// Runs on every data context change. Each time a view model is set, a saved layout is
        /// reapplied if one exists and StopsUpdatedEvent is subscribed.
        /// </summary>
        private void AdjustRouteActualsView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext is AdjustRouteActualsViewModel)
            {
                if (_settings.AdjustRouteActualsGridLayout != null)
                {
                    StopActualsGrid.RestoreLayoutFromXML(_settings.AdjustRouteActualsGridLayout, true);
                }

                ViewModel.StopsUpdatedEvent += ViewModel_StopsUpdatedEvent;
            }
        }

        private void ViewModel_StopsUpdatedEvent()
        {
            StopActualsGrid.RefreshData();
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Stores the current layout XML in the settings object that the DataContextChanged
            // handler reads.
            _settings.AdjustRouteActualsGridLayout = StopActualsGrid.GetLayoutXML();
        }

        void TimeZoneControl_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            // A time zone change only refreshes the grid; no row values are modified here.
            StopActualsGrid.RefreshData();
        }
    }
}
