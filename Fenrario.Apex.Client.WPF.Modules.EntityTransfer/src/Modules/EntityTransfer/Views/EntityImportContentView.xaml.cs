/*
 * Code-behind for the import content panel: it adapts itself to the entity type being imported and
 * sends the edit-template action either straight to the view model's command or through a popup
 * that asks which of two templates to edit. On load it reads the view model's EditTemplateCommand
 * by reflection and takes the entity type from the parent view's first generic argument. It then
 * hides the file-picker rows the type does not use and fills a type-to-caption dictionary for the
 * popup. The view's own EditTemplateCommand wraps the inner command, and a popup selection passes
 * the chosen type to that inner command. Loaded must run before the command is used, because every
 * field is set there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Views.Resources;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels;
using EntityImportContentViewResource = Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Views.Resources.EntityImportContentView;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Views
{
    public partial class EntityImportContentView
    {
        /// <summary>
        /// Entity type being imported, taken from ParentView on load; it is null until Loaded has
        /// run.
        /// </summary>
        private Type _importEntityType;
        /// <summary>
        /// The view model's EditTemplateCommand; the wrapper command forwards to it, and while it
        /// is null the wrapper reports it cannot execute.
        /// </summary>
        private ICommand _editTemplateCommand;
        /// <summary>
        /// Maps each template type to its popup caption; the list box shows the Value and selects
        /// the Key.
        /// </summary>
        private Dictionary<Type, string> _editTemplatePopupItems;

        public EntityImportContentView()
        {
            InitializeComponent();

            // The inner command is not known yet because the DataContext is only inspected on
            // load, so the wrapper looks it up lazily through its delegates.
            EditTemplateCommand = new DelegateCommandEx(EditTemplateCommandExecute, EditTemplateCommandCanExecute, false);
        }

        public UserControl ParentView { get; set; }

        public ICommand EditTemplateCommand { get; set; }

        private void BaseView_Loaded(object sender, RoutedEventArgs e)
        {
            // Any DataContext works if it has a public EditTemplateCommand property; without one,
            // GetProperty returns null and this line throws.
            _editTemplateCommand = (ICommand)DataContext.GetType().GetProperty("EditTemplateCommand").GetValue(DataContext, null);
            _editTemplatePopupItems = new Dictionary<Type, string>();
            // ParentView must be set before load and be a generic type; for example,
            // EntityImportView<Depot> yields typeof(Depot), while a non-generic type makes First
            // throw.
            _importEntityType = ParentView.GetType().GetGenericArguments().First();

            // Configure the view for the appropriate import type
            if (_importEntityType == typeof(ImportOrderInfo))
            {
                _editTemplatePopupItems.Add(typeof(ImportOrderInfo), EntityImportContentViewResource.EditTemplatePopupOrder);
                _editTemplatePopupItems.Add(typeof(LineItem), EntityImportContentViewResource.EditTemplatePopupLineItem);
            }
            else
            {
                // Collapsing a control still leaves its grid row's space, so the row height is
                // also set to zero.
                lineItemFileLabel.Visibility = Visibility.Collapsed;
                lineItemFileLabelRow.Height = new GridLength(0);
                lineItemFilePicker.Visibility = Visibility.Collapsed;
                lineItemFilePickerRow.Height = new GridLength(0);
            }

            // Each import type matches at most one of the filling branches, so the dictionary ends
            // up with two entries for order, depot or location imports and stays empty for any
            // other type.
            if (_importEntityType == typeof(Depot))
            {
                _editTemplatePopupItems.Add(typeof(Depot), EntityImportContentViewResource.EditTemplatePopupDepot);
                _editTemplatePopupItems.Add(typeof(DepotSKU), EntityImportContentViewResource.EditTemplatePopupDepotSKU);
            }
            else
            {
                depotSkuFileLabel.Visibility = Visibility.Collapsed;
                depotSkuFileLabelRow.Height = new GridLength(0);
                depotSkuFilePicker.Visibility = Visibility.Collapsed;
                depotSkuFilePickerRow.Height = new GridLength(0);
            }

            // Only the three location types keep the equipment type restriction picker; every
            // other type collapses it.
            if ((_importEntityType == typeof(MaintenanceLocation)) ||
                (_importEntityType == typeof(ServiceLocation)) ||
                (_importEntityType == typeof(LayoverLocation)))
            { /* Nothing */ }
            else // if any other type of import
            {
                equipmentTypeRestrictionFileLabel.Visibility = Visibility.Collapsed;
                equipmentTypeRestrictionFileLabelRow.Height = new GridLength(0);
                equipmentTypeRestrictionFilePicker.Visibility = Visibility.Collapsed;
                equipmentTypeRestrictionFilePickerRow.Height = new GridLength(0);
            }

            // Each location type is paired with its own restriction type, but all three use the
            // same restriction caption.
            if (_importEntityType == typeof(MaintenanceLocation))
            {
                _editTemplatePopupItems.Add(typeof(MaintenanceLocation), EntityImportContentViewResource.EditTemplatePopupMaintenanceLocation);
                _editTemplatePopupItems.Add(typeof(ImportMaintenanceLocationEquipmentTypeRestriction), EntityImportContentViewResource.EditTemplatePopupEquipmentTypeRestriction);
            }
            else if (_importEntityType == typeof(ServiceLocation))
            {
                _editTemplatePopupItems.Add(typeof(ServiceLocation), EntityImportContentViewResource.EditTemplatePopupServiceLocation);
                _editTemplatePopupItems.Add(typeof(ServiceLocationEquipmentTypeRestriction), EntityImportContentViewResource.EditTemplatePopupEquipmentTypeRestriction);
            }
            else if (_importEntityType == typeof(LayoverLocation))
            {
                _editTemplatePopupItems.Add(typeof(LayoverLocation), EntityImportContentViewResource.EditTemplatePopupLayoverLocation);
                _editTemplatePopupItems.Add(typeof(ImportLayoverLocationEquipmentTypeRestriction), EntityImportContentViewResource.EditTemplatePopupEquipmentTypeRestriction);
            }

            // Items are KeyValuePair<Type, string>, so SelectedValue is the template Type to pass
            // to the command.
            EditTemplatePopupListBox.ItemsSource = _editTemplatePopupItems;
            EditTemplatePopupListBox.DisplayMemberPath = "Value";
            EditTemplatePopupListBox.SelectedValuePath = "Key";

            templateSetLookup.Focus();
        }

        private void EditTemplatePopupListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Resetting SelectedIndex to -1 in ShowEditTemplatePopup raises SelectionChanged with
            // a null value when an item was selected; that event is ignored here.
            if (EditTemplatePopupListBox.SelectedValue == null)
            { return; }

            _editTemplateCommand.Execute(EditTemplatePopupListBox.SelectedValue);
        }

        private void EditTemplateCommandExecute()
        {
            // Only one of these casts can succeed for a given DataContext; with any other view
            // model type, every check below fails and the direct edit path runs.
            var orderDataContext = DataContext as OrderImportViewModel;
            var depotDataContext = DataContext as DepotImportViewModel;
            var serviceLocationDataContext = DataContext as ServiceLocationImportViewModel;
            var layoverLocationDataContext = DataContext as LayoverLocationImportViewModel;
            var maintenanceLocationDataContext = DataContext as MaintenanceLocationImportViewModel;

            // A view model that is ready for a two-file import needs the user to choose between
            // the main and the secondary template, so the popup opens; otherwise the template for
            // the import type is edited directly.
            if ((orderDataContext != null && orderDataContext.IsReadyForTwoFileImport) ||
                (depotDataContext != null && depotDataContext.IsReadyForTwoFileImport) ||
                (serviceLocationDataContext != null && serviceLocationDataContext.IsReadyForTwoFileImport) ||
                (layoverLocationDataContext != null && layoverLocationDataContext.IsReadyForTwoFileImport) ||
                (maintenanceLocationDataContext != null && maintenanceLocationDataContext.IsReadyForTwoFileImport))
            {
                ShowEditTemplatePopup();
            }
            else
            {
                _editTemplateCommand.Execute(_importEntityType);
            }
        }

        private bool EditTemplateCommandCanExecute()
        {
            // Keeps the button disabled until Loaded has found the inner command.
            if (_editTemplateCommand == null)
                return false;

            return _editTemplateCommand.CanExecute(_importEntityType);
        }

        private void ShowEditTemplatePopup()
        {
            // Clearing the selection lets the user pick the same entry as last time, since
            // SelectionChanged only fires on a change.
            EditTemplatePopupListBox.SelectedIndex = -1;  // Make sure nothing's selected on the show
            // Makes the list at least as wide as the button it drops down from.
            EditTemplatePopupListBox.MinWidth = EditImportButton.ActualWidth;
            EditTemplatePopup.PlacementTarget = EditImportButton;
            EditTemplatePopup.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
            EditTemplatePopup.IsOpen = true;
        }
    }
}
