/*
 * Code-behind for the transfer template edit view that keeps its combo boxes, column-mapping
 * editors and the grid control in step with the view model held in DataContext. The file type and
 * delimiter combo boxes share one handler. When the template already has mapped properties, that
 * handler asks the user to confirm, then either clears the grid, column choice, mappings and
 * default file path before pushing the new value, or restores the old value. Changes to the column
 * combo box move the selected property to another column and, for export templates, rewrite the
 * header labels in the grid. Offset and length edits redraw the grid highlight, and the add-column
 * and auto-mapping buttons reload or remap the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;

using Microsoft.Practices.ServiceLocation;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Controls;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Views
{
    /// <summary>
    /// Interaction logic for EntityTransferTemplateEditView.xaml
    /// </summary>
    public partial class EntityTransferTemplateEditView : BaseEntityView, IEntityView<EntityTransferTemplate>
    {
        /// <summary>
        /// Used for confirmation questions and the auto-mapping summary; it is left null when the
        /// view is created in the designer.
        /// </summary>
        private IUserMessageService _userMessageService;

        /// <summary>
        /// The supplied view model becomes the DataContext, so the XAML bindings and every handler
        /// below resolve against it.
        /// </summary>
        public EntityTransferTemplateEditView(IEntityViewModel<EntityTransferTemplate> viewModel)
        {
            InitializeComponent();
            ViewModel = viewModel;
            
            // The service is looked up only outside design mode, so the designer can build the
            // view without going through the service locator.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _userMessageService = ServiceLocator.Current.GetInstance<IUserMessageService>();
            }
        }

        /// <summary>
        /// Leaves DataContext unset here; it comes later from the ViewModel setter or from a parent
        /// element.
        /// </summary>
        public EntityTransferTemplateEditView()
        {
            InitializeComponent();
            
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _userMessageService = ServiceLocator.Current.GetInstance<IUserMessageService>();
            }
        }

        /// <summary>
        /// Backed by DataContext, not a field, so the getter returns null whenever DataContext
        /// holds some other type.
        /// </summary>
        public IEntityViewModel<EntityTransferTemplate> ViewModel
        {
            get { return DataContext as IEntityViewModel<EntityTransferTemplate>; }
            set { DataContext = value; }
        }

        /// <summary>
        /// With no real change the selection is committed as is. Otherwise the answer defaults to
        /// Yes and the user is asked only when mappings exist. selectedItem is the view model's
        /// current value, used to put the old selection back.
        /// </summary>
        private void HandleComboBoxSelectionIndexChanged(bool hasValueChanged, ComboBoxEdit comboBoxEdit, object selectedItem, string selectionChangeCaption, string selectionChangeConfirmationMessage)
        {
            var entityTransferTemplateViewModel = ViewModel as EntityTransferTemplateViewModel;

            if (entityTransferTemplateViewModel == null)
                return;

            if (hasValueChanged)
            {
                MessageBoxResult choice = MessageBoxResult.Yes;
                // The binding is fetched before anything is reset, because both branches need it,
                // either to push the new value or to reload the old one.
                var bindingExpression = comboBoxEdit.GetBindingExpression(LookUpEditBase.SelectedItemProperty);

                if (entityTransferTemplateViewModel.HasMappedProperties)
                    choice = _userMessageService.AskQuestion(selectionChangeConfirmationMessage, selectionChangeCaption);

                if (choice == MessageBoxResult.Yes)
                {
                    // The grid, column choice (-1 means none), mappings and file path are cleared
                    // before UpdateSource, so the view model receives the new value only after the
                    // state tied to the old value is gone.
                    entityTransferGridControl.Reset(ResetType.All);
                    ExcelCSVColumnsComboBox.SelectedIndex = -1;
                    entityTransferTemplateViewModel.ResetPropertyMappings();
                    entityTransferTemplateViewModel.DefaultFileNameWithPath = string.Empty;
                    bindingExpression.UpdateSource();
                }
                else
                {
                    // UpdateTarget reloads the combo from the unchanged view model, and EditValue
                    // is then set back to the previous item explicitly.
                    bindingExpression.UpdateTarget();
                    comboBoxEdit.EditValue = selectedItem;
                }
            }
            else
            {
                // No effective change, so the selection is committed without clearing anything.
                comboBoxEdit.GetBindingExpression(LookUpEditBase.SelectedItemProperty).UpdateSource();
            }
        }

        /// <summary>
        /// Redraws only while the editor has keyboard focus, so values pushed in without focus, for
        /// example by a binding, cause no redraw.
        /// </summary>
        private void StartOffSetTextBox_ValueChanged(object sender, RoutedEventArgs e)
        {
            var control = e.Source as TextEdit;

            if (control == null)
                return;

            if (control.IsKeyboardFocusWithin)
                entityTransferGridControl.RedrawAdornerHighlighter();
        }

        /// <summary>
        /// Same rule as the start offset editor: only focused edits redraw the highlight.
        /// </summary>
        private void LengthTextBox_ValueChanged(object sender, RoutedEventArgs e)
        {
            var control = e.Source as TextEdit;

            if (control == null)
                return;

            if (control.IsKeyboardFocusWithin)
                entityTransferGridControl.RedrawAdornerHighlighter();
        }

        /// <summary>
        /// A property's Sequence is the index of its file column, with -1 meaning unmapped. The
        /// combo's SelectedIndex is compared with it to tell a new choice from one already
        /// committed.
        /// </summary>
        private void ExcelCSVColumnsComboBox_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            var entityTransferTemplateViewModel = ViewModel as EntityTransferTemplateViewModel;

            if (entityTransferTemplateViewModel == null)
                return;

            var propViewModel = entityTransferTemplateViewModel.SelectedPropertyTransferTemplateViewModel;

            if (propViewModel == null)
                return;

            // Header labels in the grid are maintained only for export templates.
            bool handleSendOrderHeaders = !entityTransferTemplateViewModel.IsImportTemplate;

            // Example: a property at column 2 is moved to column 5. Any other property on column 5
            // is unmapped, header 2 is cleared and header 5 gets the label. Only then is index 5
            // pushed through the binding and the highlight redrawn.
            if (propViewModel.Sequence != ExcelCSVColumnsComboBox.SelectedIndex)
            {
                //the removal and insert time of a column needs to be taken in account when
                //adding and removing columns to the datatable that is associated with the datagrid.
                //send order headers for exports.
                if (handleSendOrderHeaders)
                {
                    foreach (PropertyTransferTemplateViewModel prop in entityTransferTemplateViewModel.PropertyTransferTemplateViewModels.Where(prop => prop.Sequence == ExcelCSVColumnsComboBox.SelectedIndex))
                    {
                        prop.IsMapped = false;
                    }

                    // A Sequence of -1 means the property had no column, so there is no old header
                    // to clear.
                    if (propViewModel.Sequence > -1)
                    {
                        entityTransferGridControl.UpdateSendOrderHeaderData(propViewModel.Sequence, string.Empty);
                    }

                    entityTransferGridControl.UpdateSendOrderHeaderData(ExcelCSVColumnsComboBox.SelectedIndex, propViewModel.Label);
                }

                ExcelCSVColumnsComboBox.GetBindingExpression(LookUpEditBase.SelectedIndexProperty).UpdateSource();
                entityTransferGridControl.RedrawAdornerHighlighter();
            }
            else if (handleSendOrderHeaders && propViewModel.Sequence == -1 && propViewModel.PreviousSequence > -1)
            {
                // The index is already committed here, and the property has just lost its column,
                // so the header at its previous column is cleared.
                entityTransferGridControl.UpdateSendOrderHeaderData(propViewModel.PreviousSequence, string.Empty);
            }
            else if (handleSendOrderHeaders && propViewModel.Sequence > -1 && propViewModel.PreviousSequence == -1)
            {
                // The property has just gained a column after having none, so its label is written
                // to that header.
                entityTransferGridControl.UpdateSendOrderHeaderData(propViewModel.Sequence, propViewModel.Label);
            }
        }

        private void ExcelCSVColumnsComboBoxAddColumnButton_Click(object sender, RoutedEventArgs e)
        {
            // Marked handled first, so the click does not bubble even when a guard below returns
            // early.
            e.Handled = true;

            var viewModel = ViewModel as EntityTransferTemplateViewModel;

            if (viewModel == null)
                return;

            var propViewModel = viewModel.SelectedPropertyTransferTemplateViewModel;

            if (propViewModel == null)
                return;

            if (viewModel.ExcelCSVColumns == null)
                return;

            // The property takes the index just past the existing columns; with 4 columns (indexes
            // 0 to 3) it gets 4, which is the new column.
            propViewModel.Sequence = viewModel.ExcelCSVColumns.Count;

            // Assignments are rebuilt before the file is reloaded, so the grid loads with the new
            // column in place.
            viewModel.BuildAssignedProperties();

            //reload the file in the data grid so it can use the new column
            entityTransferGridControl.LoadFile();

            // setting back the return values of a property transfer template view model asynchronously to ensure that the entityTransferGridControl.LoadFile()
            // reloads the file and that the dev express grid has completed the loading of the file and the columns are properly set.
            ThreadHelper.RunOnUI(
                DispatcherPriority.Render,
                () => { viewModel.SelectedPropertyTransferTemplateViewModel = propViewModel; });
        }

        /// <summary>
        /// The view model maps first and the grid follows; the message then reports how many
        /// properties ended up assigned.
        /// </summary>
        private void AutoMappingButton_Click(object sender, RoutedEventArgs e)
        {
            var viewModel = ViewModel as EntityTransferTemplateViewModel;

            if (viewModel != null)
            {
                viewModel.ApplyAutoMapping();
                entityTransferGridControl.ApplyAutoMap();

                _userMessageService.ShowMessage(
                            string.Format("{0} {1}", viewModel.AssignedPropertyTransferTemplateViewModels.Count, Views.Resources.EntityTransferTemplateEditView.ColumnsMappedMessage),
                            Views.Resources.EntityTransferTemplateEditView.ColumnsMappedCaption);
            }
        }
        
        /// <summary>
        /// Marking the event handled suppresses the grid's context menu.
        /// </summary>
        private void TableView_ShowGridMenu(object sender, GridMenuEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// This counts as a change only when an item is selected, the current key is non-null and
        /// the keys differ. A null current key, as on first assignment, is therefore committed
        /// without a prompt.
        /// </summary>
        private void FileTypeComboBox_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            var entityTransferTemplateViewModel = ViewModel as EntityTransferTemplateViewModel;

            if (entityTransferTemplateViewModel == null)
                return;

            var hasValueChanged =
                FileTypeComboBox.SelectedItem != null && entityTransferTemplateViewModel.FileType.Key != null &&
                entityTransferTemplateViewModel.FileType.Key !=
                ((KeyValuePair<string, TransferFileType>) FileTypeComboBox.SelectedItem).Key;

            HandleComboBoxSelectionIndexChanged(hasValueChanged, FileTypeComboBox, entityTransferTemplateViewModel.FileType,
                                                    Views.Resources.EntityTransferTemplateEditView.FileTypeChangeCaption, Views.Resources.EntityTransferTemplateEditView.FileTypeChangeConfirmationMessage);

            // Handled after processing so the selection event does not reach parent elements.
            e.Handled = true;
        }

        /// <summary>
        /// Delimiters are compared by their char Value, not their Key, so picking another entry
        /// with the same character is treated as no change.
        /// </summary>
        private void DelimitersComboBox_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            var entityTransferTemplateViewModel = ViewModel as EntityTransferTemplateViewModel;

            if (entityTransferTemplateViewModel == null)
                return;

            var hasValueChanged = DelimitersComboBox.SelectedItem != null &&
                                  entityTransferTemplateViewModel.SelectedDelimiter.Value !=
                                  ((KeyValuePair<string, char>) DelimitersComboBox.SelectedItem).Value;

            HandleComboBoxSelectionIndexChanged(hasValueChanged, DelimitersComboBox, entityTransferTemplateViewModel.SelectedDelimiter,
                                                      Views.Resources.EntityTransferTemplateEditView.DelimiterChangeCaption, Views.Resources.EntityTransferTemplateEditView.DelimiterChangeConfirmationMessage);

            e.Handled = true;
        }
    }
}
