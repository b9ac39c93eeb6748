using Fenrario.Apex.Client.WPF.Foundation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using DevExpress.Xpf.Grid;
    using DevExpress.Xpf.Printing;
    using Microsoft.Practices.ServiceLocation;
    using Microsoft.Practices.Unity;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Core.Resources;
    using Fenrario.Apex.Client.WPF.Foundation.Commands;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
    using Fenrario.Apex.Client.WPF.Modules.Maintenance.Persistence;
    using Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels;

    /// <summary>
    /// Interaction logic for ServiceTimeUpdaterResultsView.xaml
    /// </summary>
    public partial class ServiceTimeUpdaterResultsView : BaseView
    {
        private readonly IUnityContainer _container;
        private ServiceTimeUpdaterResultsViewSettings _settings;

        /// <summary>
        ///     Initializes a new instance of the <see cref="ServiceTimeUpdaterResultsView"/> class.
        /// </summary>
        public ServiceTimeUpdaterResultsView()
        {
            // The container and persisted settings are resolved only at run time. In the designer
            // both stay null, and RestoreLayout and SaveLayout read _settings.
            if (false == DesignerProperties.GetIsInDesignMode(this))
            {
                this._container = ServiceLocator.Current.GetInstance<IUnityContainer>();
                var settings = this._container.Resolve<MaintenancePersistableSettings>();
                this._settings = settings.ServiceTimeUpdaterResultsViewSettings;
            }

            this.InitializeComponent();

            // Both commands share the same guard, so they are enabled together only when there are
            // results to show.
            this.PrintPreview = new DelegateCommandEx(this.PrintPreviewExecute, this.PrintPreviewCanExecute, true);
            this.Export = new DelegateCommandEx(this.ExportExecute, this.ExportCanExecute, true);
            
            // Fixed and variable time cells are typed as TimeSpan and checked by the
            // ServiceTimeDetail non-helper validators.
            this.FixedTimePropertyDescriptor = new EntityPropertyDescriptor("fixed_time", "FixedTime", typeof(ServiceTimeDetail))
                                                  {
                                                      ValidationRule = ServiceTimeDetail.FixedNonHelperServiceTimeValidator,
                                                      Type = typeof(TimeSpan)
                                                  };

            this.VariableTimePropertyDescriptor = new EntityPropertyDescriptor("variable_time", "VariableTime", typeof(ServiceTimeDetail))
                                                     {
                                                         ValidationRule = ServiceTimeDetail.VariableNonHelperServiceTimeValidator,
                                                         Type = typeof(TimeSpan)
                                                     };
        }

        #region Public Properties

        /// <summary>
        /// Gets the print preview.
        /// </summary>
        /// <value>The print preview.</value>
        public System.Windows.Input.ICommand PrintPreview { get; private set; }

        /// <summary>
        /// Gets the export.
        /// </summary>
        /// <value>The export.</value>
        public System.Windows.Input.ICommand Export { get; private set; }

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        /// <value>
        /// The view model.
        /// </value>
        public ServiceTimeUpdateResultsViewModel ViewModel
        {
            get { return this.DataContext as ServiceTimeUpdateResultsViewModel; }
            set { this.DataContext = value; }
        }

        /// <summary>
        /// Gets the fixed time property descriptor.
        /// </summary>
        /// <value>
        /// The fixed time property descriptor.
        /// </value>
        public EntityPropertyDescriptor FixedTimePropertyDescriptor { get; private set; }

        /// <summary>
        /// Gets the variable time property descriptor.
        /// </summary>
        /// <value>
        /// The variable time property descriptor.
        /// </value>
        public EntityPropertyDescriptor VariableTimePropertyDescriptor { get; private set; }

        #endregion Public Properties

//      ReSharper disable InconsistentNaming

        #region UI Event Handlers

        /// <summary>
        /// Determines whether this instance can show the print preview.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance can show the print preview; otherwise, <c>false</c>.
        /// </returns>
        private bool PrintPreviewCanExecute()
        {
            // This is false when there is no view model, UpdateResults is null, or it holds no
            // items, so the preview never opens on an empty grid.
            return (null != this.ViewModel) && (null != this.ViewModel.UpdateResults) && (this.ViewModel.UpdateResults.Count > 0);
        }

        /// <summary>
        /// Prints the preview execute.
        /// </summary>
        private void PrintPreviewExecute()
        {
            // The cast assumes the grid's view is a TableView. Any other view type throws
            // InvalidCastException. Output is printed in landscape.
            var printableLink = new PrintableControlLink((TableView)this.ServiceTimeUpdateResultsGrid.View)
                                    {
                                        Landscape = true
                                    };

            printableLink.ShowPrintPreview(this);
        }

        /// <summary>
        /// Determines whether this instance [can export] the specified parameter.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance [can export] the specified parameter; otherwise, <c>false</c>.
        /// </returns>
        private bool ExportCanExecute()
        {
            return (null != this.ViewModel) && (null != this.ViewModel.UpdateResults) && (this.ViewModel.UpdateResults.Count > 0);
        }

        /// <summary>
        /// Exports the execute.
        /// </summary>
        private void ExportExecute()
        {
            // The name is the resource text, then " - ", then today's local date as yyyy-MM-dd, so
            // exported files sort by date.
            var fileName = ProjectResources.UpdateServiceTimesFileName + " - " + DateTime.Today.ToString("yyyy-MM-dd");

            GridExportTool.ExportGrid(this.ServiceTimeUpdateResultsGrid, fileName, false);
        }

        /// <summary>
        /// Restores the layout.
        /// </summary>
        private void RestoreLayout()
        {
            // The layout is null until one has been saved. In that case the default columns and
            // the widths from best fit are kept.
            if (this._settings.ResultsGridLayout != null)
            {
                this.ServiceTimeUpdateResultsGrid.RestoreLayoutFromXML(this._settings.ResultsGridLayout, true);
            }
        }

        /// <summary>
        /// Saves the layout.
        /// </summary>
        private void SaveLayout()
        {
            // This is called from Unloaded and writes into the shared persisted settings object,
            // so the next Loaded can restore the same layout.
            this._settings.ResultsGridLayout = this.ServiceTimeUpdateResultsGrid.GetLayoutXML();
        }

        /// <summary>
        /// Handles the Loaded event of the BaseView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void BaseView_Loaded(object sender, RoutedEventArgs e)
        {
            var tableView = (TableView)this.ServiceTimeUpdateResultsGrid.View;
            // Best fit runs before the restore, so a saved layout's column widths override the
            // fitted ones. Reversing the order would discard the saved widths.
            tableView.BestFitColumns();
            this.RestoreLayout();
        }

        /// <summary>
        /// Handles the Unloaded event of the BaseView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void BaseView_Unloaded(object sender, RoutedEventArgs e)
        {
            // Saving on Unloaded means changes are kept only if the view is unloaded.
            this.SaveLayout();
        }

//      ReSharper restore InconsistentNaming

        #endregion UI Event Handlers
    }
}
