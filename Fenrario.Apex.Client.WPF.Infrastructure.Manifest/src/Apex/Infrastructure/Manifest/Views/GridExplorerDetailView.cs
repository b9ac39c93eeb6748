/*
 * Hosts a generic entity grid inside a content view that has a DevExpress bar manager, and offers
 * delete, export, print and remove commands through the grid's context menu, the Delete key and an
 * optional toolbar resolved from the container. The constructor places the grid in the content
 * view, builds the commands and attaches the context-menu, double-click and Loaded handlers. The
 * view model supplies the child items, the selection and the AllowExport, AllowPrint and
 * AllowRemove flags that decide which menu groups appear. Double-clicking a row finds the matching
 * child node of the displayed node and passes it to NodeOpenRequest. Toolbar layouts are stored
 * under ToolbarLayoutKey: setting the key restores a saved layout, and Close writes the current
 * layout back under that key, so the key must be set before Close for anything to be saved.
 */
using DevExpress.Xpf.Printing;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Extensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// T is only reported through Type; the grid and every command work on TChild items held by a
    /// GridExplorerDetailViewModel&lt;TChild&gt;. The export, print and remove command methods cast
    /// ViewModel with as and do nothing, or report false, when the cast gives null.
    /// </summary>
    public class GridExplorerDetailView<T, TChild> : ConfigurableListView<TChild>, IExplorerDetailView<T>
        where T : DomainEntity
        where TChild : DomainEntity
    {
        #region fields

        /// <summary>
        /// Resolved from the container during construction; it is protected so derived views can
        /// read it.
        /// </summary>
        protected CustomerLicenseInfoService _licenseInfoService;

        /// <summary>
        /// Kept so that DeleteCommandExecute can resolve the context-menu actions for TChild each
        /// time it runs.
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// Holds the toolbar layouts keyed by Guid; the ToolbarLayoutKey setter reads from it and
        /// Close writes to it.
        /// </summary>
        private ManifestPersistableSettings _manifestPersistableSettings;

        /// <summary>
        /// Stays null until a key is assigned; the setter ignores null, so once a key is set it
        /// cannot be cleared.
        /// </summary>
        private Guid? _toolbarLayoutKey;
        private readonly GridExplorerDetailContentView _contentView;
        /// <summary>
        /// Last value given to ShowToolbar; it is applied only to bars that exist when the property
        /// is set.
        /// </summary>
        private bool _showToolbar;

        #endregion

        #region constructors

        public GridExplorerDetailView(EntityGridControl<TChild> entityGridControl, GridExplorerDetailViewModel<TChild> viewModel, IUnityContainer container, GridExplorerDetailContentView contentView, ManifestPersistableSettings manifestPersistableSettings) : base(entityGridControl, viewModel)
        {
            _container = container;
            _manifestPersistableSettings = manifestPersistableSettings;

            _contentView = contentView;

            // The grid becomes the content of the content view, and the content view becomes this
            // control's Content. Close and the ToolbarLayoutKey setter later cast Content back to
            // GridExplorerDetailContentView.
            _contentView.GridContainer.Content = EntityGridControl;

            _contentView.HelpIdentifier = null;
            Content = _contentView;

            _licenseInfoService = container.Resolve<CustomerLicenseInfoService>();

            // DeleteCommand has no CanExecute of its own, so the Delete key always reaches
            // DeleteCommandExecute, which then checks the resolved delete command's CanExecute.
            DeleteCommand = new DelegateCommandEx(DeleteCommandExecute);
            ExportAllItemsCommand = new DelegateCommandEx(ExportAllItemsExecute, ExportAllItemsCanExecute);
            ExportSelectedItemsCommand = new DelegateCommandEx(ExportSelectedItemsExecute, ExportSelectedItemsCanExecute);
            PrintAllItemsCommand = new DelegateCommandEx(PrintAllItemsExecute, PrintAllItemsCanExecute);
            PrintSelectedItemsCommand = new DelegateCommandEx(PrintSelectedItemsExecute, PrintSelectedItemsCanExecute);
            RemoveAllItemsCommand = new DelegateCommandEx(RemoveAllItemsExecute, RemoveAllItemsCanExecute);
            RemoveSelectedItemsCommand = new DelegateCommandEx(RemoveSelectedItemsExecute, RemoveSelectedItemsCanExecute);

            entityGridControl.ShowBorder = false;
            entityGridControl.ShowAutoFilterRow = false;

            entityGridControl.EntityContextMenuOpening += EntityContextMenuOpeningHandler;
            entityGridControl.MouseDoubleClick += EntityGridControl_MouseDoubleClickHandler;

            // The binding sits on the grid itself, so the Delete key triggers DeleteCommand only
            // while the grid has keyboard focus.
            entityGridControl.InputBindings.Add(new KeyBinding(DeleteCommand, Key.Delete, ModifierKeys.None));

            // For stops and stop templates, column sorting is turned off, so the grid keeps the
            // items in the order they are supplied.
            if (typeof(TChild) == typeof(Stop) || typeof(TChild) == typeof(StopTemplate))
            {
                entityGridControl.TableView.AllowSorting = false;
            }

            // The toolbar is optional. When none is registered, no bar is added, and both
            // EnableMultiMapToolbar and the layout restore in ToolbarLayoutKey find no
            // EntityToolbar to work on.
            IEntityToolbar<TChild> toolbar = container.TryResolve<IEntityToolbar<TChild>>();
            if (toolbar != null)
            {
                toolbar.EnableExport(ExportAllItemsCommand);
                toolbar.EnablePrint(PrintAllItemsCommand);
                toolbar.EnableRemove(RemoveAllItemsCommand);
                (toolbar as DevExpress.Xpf.Bars.Bar).UseWholeRow = DevExpress.Utils.DefaultBoolean.True;

                // The resolved toolbar is cast to a DevExpress Bar both here and on the line
                // above. Its view model is then handed to the view model so that the two share the
                // toolbar state.
                _contentView.BarManager.Bars.Add(toolbar as DevExpress.Xpf.Bars.Bar);
                viewModel.ToolbarViewModel = toolbar.ViewModel;
            }

            // The Loaded handler runs on every load and rebinds the items source and the selection
            // each time.
            this.Loaded += GridExplorerDetailView_Loaded;

            //only one way binding is possible
            var sb = new System.Windows.Data.Binding
            {
                Path = new PropertyPath("ScrollLock"),
                Source = this.ViewModel
            };
            // The binding source is the view model instance present at construction.
            entityGridControl.SetBinding(BaseGridControl.ScrollLockProperty, sb);
        }

        #endregion

        #region commands

        public ICommand DeleteCommand { get; protected set; }

        public ICommand ExportAllItemsCommand { get; protected set; }

        public ICommand ExportSelectedItemsCommand { get; protected set; }

        public ICommand PrintAllItemsCommand { get; protected set; }

        public ICommand PrintSelectedItemsCommand { get; protected set; }

        public ICommand RemoveAllItemsCommand { get; protected set; }

        public ICommand RemoveSelectedItemsCommand { get; protected set; }

        #endregion

        #region methods

        /// <summary>
        /// Enables ALL PURPOSE MAP TOOLBAR button
        /// </summary>
        public void EnableMultiMapToolbar()
        {
            // Only the first bar is checked, and only when it is an EntityToolbar; in every other
            // case nothing happens.
            var toolbar = _contentView.BarManager.Bars.FirstOrDefault() as EntityToolbar;
            if (toolbar != null)
            {
                toolbar.EnableMultiMap();
            }
        }

        public override void Close()
        {
            // The base close runs first, and the toolbar layout is saved afterwards.
            base.Close();

            var contentView = Content as GridExplorerDetailContentView;

            if (contentView != null)
            {
                if (ToolbarLayoutKey != null)
                {
                    // The indexer adds a new entry or overwrites the existing layout for this key.
                    _manifestPersistableSettings.ManifestViewSettings.ListViewToolbarLayouts[ToolbarLayoutKey.Value] = contentView.BarManager.GetLayoutXML();
                }
            }
        }

        #endregion

        #region event handlers

        protected virtual void EntityContextMenuOpeningHandler(ContextMenuOpeningPayload args)
        {
            // This is a direct cast, so a data store that is not a DataStore throws
            // InvalidCastException before any menu item is added.
            DataStore dataStore = (DataStore) ViewModel.DataStore;

            if (dataStore is TerritoryDataStore)
            {
                // For territory stores the payload carries the canned view configuration key, so
                // subscribers to the event can see which configuration is open.
                args.Key = ViewModel.CannedViewConfigurationArgs.Key;
            }

            // The event is published before this method adds its own groups. Items added by
            // subscribers therefore come first, and the Territory print placement below can find a
            // "PrintTerritories" item.
            dataStore.LocalEventAggregator.GetEvent<ExplorerEntityContextMenuOpeningEvent>().Publish(args);

            if ((ViewModel as GridExplorerDetailViewModel<TChild>).AllowExport)
            {
                List<IContextMenuItem> exportItems = new List<IContextMenuItem>();

                ContextMenuItem exportAllItemsMenuItem = new ContextMenuItem(
                    "ExportAllItems",
                    ProjectResources.ExportItemsCaption,
                    ProjectResources.ExportItemsTooltip,
                    ExportAllItemsCommand);

                ContextMenuItem exportSelectedItemsMenuItem = new ContextMenuItem(
                    "ExportSelectedItems",
                    ProjectResources.ExportSelectedItemsCaption,
                    ProjectResources.ExportSelectedItemsTooltip,
                    ExportSelectedItemsCommand);

                exportItems.Add(exportAllItemsMenuItem);
                exportItems.Add(exportSelectedItemsMenuItem);

                // Each group is one parent item with an "all" and a "selected" child.
                // StartsNewGroup puts a separator before it.
                ContextMenuItem exportMenuItem = new ContextMenuItem("Export", ProjectResources.ExportCaption, exportItems)
                {
                    StartsNewGroup = true
                };

                args.MenuItems.Add(exportMenuItem);
            }

            if ((ViewModel as GridExplorerDetailViewModel<TChild>).AllowPrint)
            {
                List<IContextMenuItem> printItems = new List<IContextMenuItem>();

                ContextMenuItem printAllItemsMenuItem = new ContextMenuItem(
                    "PrintAllItems",
                    ProjectResources.PrintAllCaption,
                    ProjectResources.PrintAllTooltip,
                    PrintAllItemsCommand);

                ContextMenuItem printSelectedItemsMenuItem = new ContextMenuItem(
                    "printSelectedItems",
                    ProjectResources.PrintSelectedItemsCaption,
                    ProjectResources.PrintSelectedItemsTooltip,
                    PrintSelectedItemsCommand);

                printItems.Add(printAllItemsMenuItem);
                printItems.Add(printSelectedItemsMenuItem);

                ContextMenuItem printMenuItem = new ContextMenuItem("Print", ProjectResources.PrintCaption, printItems)
                {
                    StartsNewGroup = true
                };

                // For territories, when a "PrintTerritories" item exists, the print group goes
                // directly after it without a separator and with the list caption. For example,
                // [A, PrintTerritories, B] becomes [A, PrintTerritories, Print, B]. Without that
                // item, the group is appended at the end as for other types.
                if (typeof(TChild) == typeof(Territory))
                {
                    IContextMenuItem printTerritoriesMenuItem = args.MenuItems.FirstOrDefault(mi => mi.Identifier == "PrintTerritories");

                    if (printTerritoriesMenuItem != null)
                    {
                        printMenuItem.StartsNewGroup = false;
                        printMenuItem.Title = ProjectResources.PrintListCaption;

                        int index = args.MenuItems.IndexOf(printTerritoriesMenuItem);
                        args.MenuItems.Insert(index + 1, printMenuItem);
                    }
                    else
                    {
                        args.MenuItems.Add(printMenuItem);
                    }
                }
                else
                {
                    args.MenuItems.Add(printMenuItem);
                }
            }

            if ((ViewModel as GridExplorerDetailViewModel<TChild>).AllowRemove)
            {
                List<IContextMenuItem> removeItems = new List<IContextMenuItem>();

                ContextMenuItem removeAllItemsMenuItem = new ContextMenuItem(
                    "RemoveAllItems",
                    ProjectResources.RemoveAllItemsCaption,
                    ProjectResources.RemoveAllItemsTooltip,
                    RemoveAllItemsCommand);

                ContextMenuItem removeSelectedItemsMenuItem = new ContextMenuItem(
                    "RemoveSelectedItems",
                    ProjectResources.RemoveSelectedItemsCaption,
                    ProjectResources.RemoveSelectedItemsTooltip,
                    RemoveSelectedItemsCommand);

                removeItems.Add(removeAllItemsMenuItem);
                removeItems.Add(removeSelectedItemsMenuItem);

                ContextMenuItem removeMenuItem = new ContextMenuItem("Remove", ProjectResources.RemoveItemsCaption, removeItems)
                {
                    StartsNewGroup = true
                };

                args.MenuItems.Add(removeMenuItem);
            }
        }

        private void EntityGridControl_MouseDoubleClickHandler(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            EntityGridControl<TChild> element = EntityGridControl;

            // The row handle comes from the mouse position; a click on a header or on empty space
            // gives a handle that the validity check rejects.
            int rowHandle = element.View.GetRowHandleByMouseEventArgs(e);
            if (element.TableView.Grid.IsValidRowHandle(rowHandle))
            {
                element.SelectItem(rowHandle);

                // Each child node's Item is compared with FocusedItem using ==. This relies on
                // FocusedItem matching the row that was just selected. When no child matches,
                // nothing is opened.
                IDataTreeNode node = ViewModel.DisplayedNode.Children.FirstOrDefault(c => c.Item == (ViewModel as GridExplorerDetailViewModel<TChild>).FocusedItem);

                if (node != null)
                {
                    NodeOpenRequest?.Invoke(node);
                }
            }

            // The event is marked handled even when the click missed a row, so the double click
            // goes no further.
            e.Handled = true;
        }

        protected virtual void DeleteCommandExecute()
        {
            // The actions are resolved on every call and initialized with the current selection
            // and focused item before their delete command is checked. When nothing is registered,
            // the Delete key does nothing.
            IManifestContextMenuActions<TChild> manifestContextMenuActions =
                _container.TryResolve<IManifestContextMenuActions<TChild>>();

            if (manifestContextMenuActions != null)
            {
                GridExplorerDetailViewModel<TChild> viewModel = ViewModel as GridExplorerDetailViewModel<TChild>;

                manifestContextMenuActions.InitializeCommands(viewModel.SelectedChildItems.ToList(), viewModel.FocusedItem);

                if (manifestContextMenuActions.DeleteEntitiesCommand != null)
                {
                    if (manifestContextMenuActions.DeleteEntitiesCommand.CanExecute(null))
                    {
                        manifestContextMenuActions.DeleteEntitiesCommand.Execute(null);
                    }
                }
            }
        }

        protected virtual void ExportAllItemsExecute()
        {
            // Resets the selected-rows-only flag so that a value left over from printing selected
            // rows cannot limit this export.
            EntityGridControl.View.PrintSelectedRowsOnly = false;

            GridExplorerDetailViewModel<TChild> viewModel = ViewModel as GridExplorerDetailViewModel<TChild>;

            if (viewModel != null)
            {
                string defaultFileName = GetDefaultExportFileName(viewModel);

                // The whole grid is exported, under the name from GetDefaultExportFileName.
                GridExportTool.ExportGrid(EntityGridControl, defaultFileName, showWaitCursor: false);
            }
        }

        protected virtual bool ExportAllItemsCanExecute()
        {
            GridExplorerDetailViewModel<TChild> viewModel = ViewModel as GridExplorerDetailViewModel<TChild>;

            if (viewModel != null && viewModel.ChildItems.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        protected virtual void ExportSelectedItemsExecute()
        {
            // The flag stays false here because the selected items are passed to ExportSelectItems
            // explicitly.
            EntityGridControl.View.PrintSelectedRowsOnly = false;

            GridExplorerDetailViewModel<TChild> viewModel = ViewModel as GridExplorerDetailViewModel<TChild>;

            if (viewModel != null)
            {
                string defaultFileName = GetDefaultExportFileName(viewModel);

                GridExportTool.ExportSelectItems(EntityGridControl, defaultFileName, viewModel.SelectedItems.ToArray(), showWaitCursor: false);
            }
        }

        protected virtual bool ExportSelectedItemsCanExecute()
        {
            GridExplorerDetailViewModel<TChild> viewModel = ViewModel as GridExplorerDetailViewModel<TChild>;

            if (viewModel != null && viewModel.SelectedItems.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the displayed node's item text when there is a node. Otherwise it joins the plural
        /// entity title and the active view configuration name: a plural title "Stops" and a
        /// configuration "Today" give "Stops Today".
        /// </summary>
        protected virtual string GetDefaultExportFileName(GridExplorerDetailViewModel<TChild> viewModel)
        {
            if (viewModel.DisplayedNode != null)
            {
                return viewModel.DisplayedNode.Item.ToString();
            }

            return EntityTypeAttributes.GetEntityTypeAttributes(typeof(TChild)).TitlePlural + " " + viewModel.ActiveViewConfiguration.Name;
        }

        protected virtual void PrintAllItemsExecute()
        {
            GridExplorerDetailViewModel<TChild> viewModel = ViewModel as GridExplorerDetailViewModel<TChild>;
            if (viewModel != null)
            {
                EntityGridControl.View.PrintSelectedRowsOnly = false;

                // The preview prints the grid's TableView in landscape with the minimum margins.
                // The header template is looked up in the application resources, and when it is
                // missing the header template is null.
                PrintableControlLink link = new PrintableControlLink(EntityGridControl.View as DevExpress.Xpf.Grid.TableView)
                {
                    ReportHeaderTemplate = Application.Current.TryFindResource("printStopsReportHeaderTemplate") as DataTemplate,
                    ReportHeaderData = viewModel.DisplayedNode?.Item.ToString() ?? GetDefaultExportFileName(viewModel),
                    Landscape = true
                };
                // The minimum margins are copied only after the link exists, because they are read
                // from the link itself.
                link.Margins = link.MinMargins;

                // The preview is owned by the application's main window.
                link.ShowRibbonPrintPreview(Application.Current.MainWindow);
            }
        }

        protected virtual bool PrintAllItemsCanExecute()
        {
            GridExplorerDetailViewModel<TChild> viewModel = ViewModel as GridExplorerDetailViewModel<TChild>;

            if (viewModel != null && viewModel.ChildItems.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        protected virtual void PrintSelectedItemsExecute()
        {
            GridExplorerDetailViewModel<TChild> viewModel = ViewModel as GridExplorerDetailViewModel<TChild>;

            if (viewModel != null)
            {
                // Printing only the selected rows is done by setting this flag on the shared grid
                // view for the duration of this print.
                EntityGridControl.View.PrintSelectedRowsOnly = true;

                PrintableControlLink link = new PrintableControlLink(EntityGridControl.View as DevExpress.Xpf.Grid.TableView)
                {
                    ReportHeaderTemplate = Application.Current.TryFindResource("printStopsReportHeaderTemplate") as DataTemplate,
                    ReportHeaderData = viewModel.DisplayedNode?.Item.ToString() ?? GetDefaultExportFileName(viewModel),
                    Landscape = true
                };
                link.Margins = link.MinMargins;

                link.ShowRibbonPrintPreview(Application.Current.MainWindow);
                // Once the document has been generated, the flag is set back to false so that
                // later prints and exports cover all rows again.
                link.CreateDocumentFinished += (sender, args) => { EntityGridControl.View.PrintSelectedRowsOnly = false; };
            }
        }

        protected virtual bool PrintSelectedItemsCanExecute()
        {
            GridExplorerDetailViewModel<TChild> viewModel = ViewModel as GridExplorerDetailViewModel<TChild>;

            if (viewModel != null && viewModel.SelectedItems.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        protected virtual void RemoveSelectedItemsExecute()
        {
            GridExplorerDetailViewModel<TChild> viewModel = ViewModel as GridExplorerDetailViewModel<TChild>;

            if (viewModel != null)
            {
                // Removes the selected items from the child collection only. Unlike DeleteCommand,
                // it does not go through the delete actions.
                viewModel.ChildItems.RemoveRange(viewModel.SelectedItems, sendReset: true);
            }
        }

        protected virtual bool RemoveSelectedItemsCanExecute()
        {
            GridExplorerDetailViewModel<TChild> viewModel = ViewModel as GridExplorerDetailViewModel<TChild>;

            if (viewModel != null && viewModel.SelectedItems.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        protected virtual void RemoveAllItemsExecute()
        {
            GridExplorerDetailViewModel<TChild> viewModel = ViewModel as GridExplorerDetailViewModel<TChild>;

            if (viewModel != null)
            {
                // Empties the displayed child collection; the entities themselves are not passed
                // to any delete action.
                viewModel.ChildItems.Clear();
            }
        }

        protected virtual bool RemoveAllItemsCanExecute()
        {
            GridExplorerDetailViewModel<TChild> viewModel = ViewModel as GridExplorerDetailViewModel<TChild>;

            if (viewModel != null && viewModel.ChildItems.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void GridExplorerDetailView_Loaded(object sender, RoutedEventArgs e)
        {
            // The grid's selection is detached before the items source is reassigned and attached
            // again afterwards, so once loaded the grid and the view model share the same
            // SelectedChildItems collection.
            EntityGridControl.SelectedItems = null;

            GridExplorerDetailViewModel<TChild> viewModel = ViewModel as GridExplorerDetailViewModel<TChild>;

            // Refresh the collection used as the grids item source.
            viewModel.ItemsSource = viewModel.ChildItems;
            EntityGridControl.SelectedItems = viewModel.SelectedChildItems;
        }

        /// <summary>
        /// Replaces the matching child in the view model's collection, and does nothing when the
        /// view model is not a GridExplorerDetailViewModel&lt;TChild&gt;.
        /// </summary>
        public void Replace(TChild child)
        {
            (ViewModel as GridExplorerDetailViewModel<TChild>)?.ChildItems.Replace(child);
        }

        #endregion

        #region properties

        /// <summary>
        /// Gives the base view model as IExplorerDetailViewModel, or null when it does not
        /// implement that interface.
        /// </summary>
        public IExplorerDetailViewModel ViewModel => base.ViewModel as IExplorerDetailViewModel;

        /// <summary>
        /// Reports T, the parent entity type, not the TChild type shown in the grid.
        /// </summary>
        public System.Type Type => typeof(T);

        /// <summary>
        /// Called by the double-click handler with the child node that matches the focused item; it
        /// may stay null, in which case a double click opens nothing.
        /// </summary>
        public Action<IDataTreeNode> NodeOpenRequest { get; set; }

        public bool ShowToolbar
        {
            get
            {
                return _showToolbar;
            }

            set
            {
                // Bars added after this setter runs keep their own visibility.
                _showToolbar = value;
                foreach (var bar in _contentView.BarManager.Bars)
                {
                    bar.Visible = _showToolbar;
                }
            }
        }

        public Guid? ToolbarLayoutKey
        {
            get
            {
                return _toolbarLayoutKey;
            }
            set
            {
                // A null key or the key already set is ignored, so setting the same key again does
                // not restore the layout a second time.
                if (_toolbarLayoutKey != value && value != null)
                {
                    _toolbarLayoutKey = value;

                    var view = Content as GridExplorerDetailContentView;

                    if (view == null)
                    {
                        // When Content is not the content view, the key is still stored, but no
                        // toolbar is updated and no layout is restored.
                        return;
                    }

                    var toolbarBars = view.BarManager.Bars.OfType<EntityToolbar>().ToList();
                    foreach (var toolbarBar in toolbarBars)
                    {
                        // Each EntityToolbar in the bar manager receives the new key.
                        toolbarBar.ToolbarLayoutKey = value;
                    }

                    // A saved layout is restored only when it is not null and at least one
                    // EntityToolbar exists. A key with no saved layout instead removes the
                    // purchasable feature buttons from the bar manager.
                    if (_manifestPersistableSettings.ManifestViewSettings.ListViewToolbarLayouts.ContainsKey(value.Value))
                    {
                        var layout = _manifestPersistableSettings.ManifestViewSettings.ListViewToolbarLayouts[value.Value];

                        if (layout != null && toolbarBars.Any())
                        {
                            // This flag is static, so bar item name checking is off for every bar
                            // manager while the restore runs. It is switched back on right after
                            // the restore.
                            DevExpress.Xpf.Bars.BarManager.CheckBarItemNames = false;
                            view.BarManager.RestoreLayoutFromXmlAndReconcile(layout);
                            DevExpress.Xpf.Bars.BarManager.CheckBarItemNames = true;
                        }
                    }
                    else
                    {
                        view.BarManager.RemovePurchasableFeatureButtons();
                    }
                }
            }
        }

        #endregion
    }
}
