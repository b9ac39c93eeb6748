using System;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// This class provides the grid layout for the object types present in the manifest view explorer, more
    /// specially the general information for resources, stops, orders, etc.
    /// </summary>
    public class CardExplorerDetailView<TGridType, TRegisteredType> : EntityGridControl<TGridType>, IExplorerDetailView<TRegisteredType>, ICloseableView
        where TGridType : DomainEntity
    {

        /// <summary>
        /// Constructor that also creates the grid columns for the given domain entity along with establishing other grid configurations
        /// </summary>
        public CardExplorerDetailView(IUnityContainer container, CardExplorerDetailViewModel<TGridType> viewModel,
            EntityPropertyDescriptorList<TGridType> entityPropertyDescriptorList, ICustomLogger customLogger)
            : base(container, entityPropertyDescriptorList, customLogger)
        {   // Configure the grid parameters.
            // Assumes the base grid created a CardView. Every setting below is applied to that
            // view.
            CardView uiGridView = View as CardView;
            uiGridView.AllowCardResizing = false;

            uiGridView.AllowColumnFiltering = false;
            // Editing, sorting, grouping, filtering and column headers are all turned off, leaving
            // the cards display-only.
            uiGridView.AllowEditing = false;
            uiGridView.AllowSorting = false;
            uiGridView.AllowColumnMoving = false;
            uiGridView.AllowGrouping = false;
            uiGridView.ShowGroupPanel = false;
            uiGridView.ShowGroupedColumns = false;
            uiGridView.ShowColumnHeaders = false;
            uiGridView.IsColumnChooserVisible = false;
            uiGridView.IsGroupPanelMenuEnabled = false;
            uiGridView.IsRowCellMenuEnabled = false;
            uiGridView.ShowFocusedRectangle = false;
            uiGridView.IsDeferredScrolling = true;
            uiGridView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            uiGridView.CardLayout = CardLayout.Columns;

            // The "Items" binding path below is resolved against the DataContext set here, so the
            // view model must be assigned first.
            ViewModel = viewModel;
            SetItemsSourceBinding("Items");

            ShowBorder = false;

            // Columns exist only after PopulateGridColumns, so the AllowFocus loop must follow
            // this call.
            PopulateGridColumns();
            foreach (var column in Columns)
            {
                column.AllowFocus = false;
            }
        }

        /// <summary>
        /// Reference to the view model for this view
        /// </summary>
        public IExplorerDetailViewModel ViewModel
        {
            get { return DataContext as IExplorerDetailViewModel; }
            set { DataContext = value; }
        }

        #region IExplorerView

        /// <summary>
        /// Reports TRegisteredType rather than TGridType, so the grid can show one entity type
        /// while being registered under another.
        /// </summary>
        public Type Type => typeof(TRegisteredType);

        public Action<IDataTreeNode> NodeOpenRequest { get; set; }

        public bool ShowToolbar { get; set; }

        /// <summary>
        /// No subscriptions or registrations are made in this class, so Close has nothing to
        /// release.
        /// </summary>
        public void Close() { }

        public Guid? ToolbarLayoutKey { get; set; }

        #endregion
    }

    /// <summary>
    /// This class implements additional logic to allow for context sensitive help.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class CardExplorerDetailView<T> : CardExplorerDetailView<T, T>, IHelpAware
        where T : DomainEntity
    {
        /// <summary>
        /// Constructor that also populates the help identifier and configures whether or not to allow help support.
        /// </summary>
        public CardExplorerDetailView(IUnityContainer container, CardExplorerDetailViewModel<T> viewModel,
            EntityPropertyDescriptorList<T> entityPropertyDescriptorList, ICustomLogger customLogger) :
            base(container, viewModel, entityPropertyDescriptorList, customLogger)
        {
            // Show help
            HelpIdentifier = HelpTool.GetDefaultHelpIdentifier(this);
            AllowHelp = true;
        }

        #region IHelpAware

        public string HelpIdentifier { get; set; }

        public bool AllowHelp { get; set; }

        public ICommand ShowHelpCommand { get; set; }

        #endregion
    }
}
