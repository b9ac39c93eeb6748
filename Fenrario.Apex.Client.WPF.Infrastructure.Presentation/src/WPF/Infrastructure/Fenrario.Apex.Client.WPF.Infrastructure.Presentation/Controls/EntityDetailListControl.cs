/*
 * Hosts a generic entity grid that lists detail records for a master entity, picking the grid's
 * element type at run time from EntityType. Setting EntityType calls InitializeForEntityType<T> by
 * reflection; it resolves an EntityGridControl<T> from the Unity container, hooks its events and
 * DataContextChanged, and the grid is placed in GridPlaceHolder. When DataContext then becomes an
 * IEntityDetailListViewModel<T>, BindGrid builds columns, restores the saved layout and binds
 * items, and SetShortcutKeys assigns keyboard gestures. Selection is copied both ways between the
 * grid and the view model's SelectedItems, each handler unhooking the other while it copies. The
 * layout is saved on Unloaded under a key built from MasterEntityType, EntityType and InstanceID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Base.SystemExtensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Persistence;
using Microsoft.Practices.ServiceLocation;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    public partial class EntityDetailListControl : UserControl
    {
        /// <summary>
        /// Its change callback builds the typed grid. DataContextChanged is only hooked at that
        /// point, so EntityType must be set before DataContext for the grid to be bound.
        /// </summary>
        public static readonly DependencyProperty EntityTypeProperty =
            DependencyProperty.Register("EntityType", typeof(Type), typeof(EntityDetailListControl), new PropertyMetadata(OnEntityTypePropertyChanged));
        public static readonly DependencyProperty MasterEntityTypeProperty =
            DependencyProperty.Register("MasterEntityType", typeof(Type), typeof(EntityDetailListControl), new UIPropertyMetadata(null));
        public static readonly DependencyProperty InstanceIDProperty =
            DependencyProperty.Register("InstanceID", typeof(int), typeof(EntityDetailListControl), null);
        public static readonly DependencyProperty AllowGroupingProperty =
            DependencyProperty.Register("AllowGrouping", typeof(bool), typeof(EntityDetailListControl), new UIPropertyMetadata(null));
        /// <summary>
        /// Passed straight to the grid's MultiSelect in BindGrid; defaults to true.
        /// </summary>
        public static readonly DependencyProperty AllowMultiSelectProperty =
            DependencyProperty.Register("AllowMultiSelect", typeof(bool), typeof(EntityDetailListControl), new UIPropertyMetadata(true));
        public static readonly DependencyProperty AllowCloningProperty =
            DependencyProperty.Register("AllowCloning", typeof(bool), typeof(EntityDetailListControl), new UIPropertyMetadata(null));
        public static readonly DependencyProperty AllowEditingProperty =
            DependencyProperty.Register("AllowEditing", typeof(bool), typeof(EntityDetailListControl), new UIPropertyMetadata(null));
        public static readonly DependencyProperty ToggleGroupingCommandProperty =
            DependencyProperty.Register("ToggleGroupingCommand", typeof(ICommand), typeof(EntityDetailListControl), new UIPropertyMetadata(null));

        /// <summary>
        /// Assigned in InitializeForEntityType and read by GetContextMenuItems and SetShortcutKeys,
        /// so it is null until EntityType has been set.
        /// </summary>
        private IUnityContainer _container;
        /// <summary>
        /// Really an EntityGridControl&lt;T&gt; for the current EntityType, held through its base
        /// type because the control itself is not generic; the generic methods cast it back.
        /// </summary>
        private Fenrario.Apex.Client.WPF.Infrastructure.Controls.BaseGridControl _gridControl;
        /// <summary>
        /// Read once in the constructor; every method that touches services or settings checks it
        /// first.
        /// </summary>
        private bool _inDesignMode;
        /// <summary>
        /// Source and store of grid layouts; stays null in design mode.
        /// </summary>
        private EntityDetailListControlSettings _settings;

        #region Constructor

        public EntityDetailListControl()
        {
            InitializeComponent();
            _inDesignMode = DesignerProperties.GetIsInDesignMode(this);
            // Returning here skips the flag defaults, the command and the settings lookup, so in
            // the designer none of these are set.
            if (_inDesignMode) return;

            AllowGrouping = true;
            AllowCloning = true;
            AllowEditing = true;

            // CanToggleGroupingExecute supplies the enabled state, which depends on the grid's
            // items.
            ToggleGroupingCommand = new DelegateCommandEx(ToggleGroupingExecute, CanToggleGroupingExecute, true);

            PresentationPersistableSettings presentationSettings = ServiceLocator.Current.GetInstance<PresentationPersistableSettings>();

            _settings = presentationSettings.EntityDetailListControlSettings;
        }

        #endregion //Constructor

        #region Public Properties

        /// <summary>
        /// Typed as object because the control is not generic; BindGrid uses it only if it is an
        /// EntityPropertyDescriptorList&lt;T&gt; for the current T, otherwise it is ignored.
        /// </summary>
        public object OverrideDescriptorList{get;set;}

        public Type EntityType
        {
            get { return (Type)GetValue(EntityTypeProperty); }
            set { SetValue(EntityTypeProperty, value); }
        }

        public Type MasterEntityType
        {
            get { return (Type)GetValue(MasterEntityTypeProperty); }
            set { SetValue(MasterEntityTypeProperty, value); }
        }

        public int InstanceID
        {
            get { return (int)GetValue(InstanceIDProperty); }
            set { SetValue(InstanceIDProperty, value); }
        }

        public bool AllowGrouping
        {
            get { return (bool)GetValue(AllowGroupingProperty); }
            set { SetValue(AllowGroupingProperty, value); }
        }

        public bool AllowMultiSelect
        {
            get { return (bool)GetValue(AllowMultiSelectProperty); }
            set { SetValue(AllowMultiSelectProperty, value); }
        }

        public bool AllowCloning
        {
            get { return (bool)GetValue(AllowCloningProperty); }
            set { SetValue(AllowCloningProperty, value); }
        }

        public bool AllowEditing
        {
            get { return (bool)GetValue(AllowEditingProperty); }
            set { SetValue(AllowEditingProperty, value); }
        }

        public ICommand ToggleGroupingCommand
        {
            get { return (ICommand)GetValue(ToggleGroupingCommandProperty); }
            set { SetValue(ToggleGroupingCommandProperty, value); }
        }

        #endregion // Public Properties

        #region Private Methods

        /// <summary>
        /// Invoked only by name through reflection from OnEntityTypePropertyChanged, so renaming it
        /// or changing its signature breaks grid creation. Each call replaces _gridControl with a
        /// freshly resolved grid.
        /// </summary>
        private void InitializeForEntityType<T>() where T: DomainEntity 
        {
            if (_inDesignMode) return;

            _container = ServiceLocator.Current.GetInstance<IUnityContainer>();

            _gridControl = _container.Resolve<EntityGridControl<T>>();
            _gridControl.MouseDoubleClick += GridControl_MouseDoubleClick<T>;
            _gridControl.SelectionChanged += SelectionChanged<T>;
            DataContextChanged += EntityDetailListControl_DataContextChanged<T>;
            _gridControl.AllowDragDrop = false;
        }

        /// <summary>
        /// Order matters: columns are populated before the layout is restored, and grouping is
        /// carried across the restore before the items are bound.
        /// </summary>
        private void BindGrid<T>(IEntityDetailListViewModel<T> viewModel) where T : DomainEntity
        {
            EntityGridControl<T> grid = _gridControl as EntityGridControl<T>;

            grid.DataContext = viewModel;

            grid.SetDataBindings();
            grid.GroupingEnabled = AllowGrouping;

            if (OverrideDescriptorList is EntityPropertyDescriptorList<T> localDescriptorList)
            {
                grid.EntityPropertyDescriptorList = localDescriptorList;
            }

            grid.PopulateGridColumns();

            // Grouped columns are captured before RestoreLayout. If the restored layout has no
            // grouping, each earlier grouped column that still exists in the new column set is
            // grouped again.
            var grouping = grid.TableView.GroupedColumns.ToList();
            RestoreLayout();

            // transfer the grouping from the current layout into the new columns
            if (grouping.Count > 0 && grid.TableView.GroupedColumns.Count == 0)
            {
                foreach (var groupedColumn in grouping.Where(groupedColumn => grid.Columns.Contains(groupedColumn)))
                {
                    grid.GroupBy(groupedColumn);
                }
            }

            grid.SetItemsSourceBinding("ItemsSource");

            // If grouping is allowed but nothing ended up grouped, grouping is switched off on the
            // control as well. Because SetShortcutKeys runs after BindGrid, this also drops the
            // Ctrl+G gesture; for example, a saved layout with no groups and no earlier grouping
            // leaves AllowGrouping false.
            if (AllowGrouping == true && grid.GroupCount == 0)
            {
                AllowGrouping = false;
                grid.GroupingEnabled = false;
            }

            grid.MultiSelect = AllowMultiSelect;
            grid.AutoExpandAllGroups = true;
            grid.ShowAutoFilterRow = false;

            // Removing before adding keeps the context menu and SelectedItems handlers from
            // stacking when the DataContext changes more than once.
            grid.EntityContextMenuOpening -= EntityGridControl_ContextMenuOpening<T>;
            grid.EntityContextMenuOpening += EntityGridControl_ContextMenuOpening<T>;
            viewModel.SelectedItems.CollectionChanged -= SelectedItems_CollectionChanged<T>;
            viewModel.SelectedItems.CollectionChanged += SelectedItems_CollectionChanged<T>;
        }

        /// <summary>
        /// Builds the grid's context menu from the view model's commands. Edit is always listed;
        /// Clone only when AllowCloning is set; Delete when the delete condition passes; Replace
        /// only when a mass editor view for T can be resolved from the container.
        /// </summary>
        private List<IContextMenuItem> GetContextMenuItems<T>() where T : DomainEntity
        {
            var contextMenuItems = new List<IContextMenuItem>();
            var viewModel = DataContext as IEntityDetailListViewModel<T>;

            var editContextMenu = new Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions.ContextMenuItem("EditEntity",
                                                        ProjectResources.EditEllipsisCaption,
                                                        ProjectResources.EditTooltip,
                                                        viewModel.EditSelectedItemsCommand);

            contextMenuItems.Add(editContextMenu);

            if (AllowCloning)
            {
                var cloneContextMenu = new Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions.ContextMenuItem("CloneEntity",
                                                        ProjectResources.CloneEllipsisCaption,
                                                        ProjectResources.CloneSelectedItemsTooltip,
                                                        viewModel.CloneSelectedItemsCommand);
                contextMenuItems.Add(cloneContextMenu);
            }

            if (UserPermissions.Current.CanDelete(typeof(T)) || !typeof(T).IsAssignableFrom(typeof(DomainEntity)))
            {
                var deleteContextMenu = new Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions.ContextMenuItem("DeleteEntity",
                                                            ProjectResources.DeleteNoHotkeyCaption,
                                                            ProjectResources.DeleteTooltip,
                                                            viewModel.DeleteSelectedItemsCommand);
                contextMenuItems.Add(deleteContextMenu);
            }

            if (_container.TryResolve<IEntityMassEditorView<T>>() != null)
            {
                var massReplaceContextMenu = new Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions.ContextMenuItem("ReplaceItems",
                                                            ProjectResources.ReplaceEllipsisCaption,
                                                            ProjectResources.ReplaceSelectedItemsTooltip,
                                                            viewModel.ReplaceSelectedItemsCommand);
                contextMenuItems.Add(massReplaceContextMenu);
            }

            return contextMenuItems;
        }

        /// <summary>
        /// Gestures go on the bar buttons rather than the grid menu, as the comment below explains.
        /// Edit uses Return, Clone uses Ctrl+Insert and Toggle grouping uses Ctrl+G, each only when
        /// its flag is set. New (Insert) and Delete (Delete) are always assigned.
        /// </summary>
        private void SetShortcutKeys<T>(IEntityDetailListViewModel<T> viewModel) where T : DomainEntity
        {
            //I couldnt figure out a way to dynamically populate the grid's
            //contextmenu in a bindable command so that it would respond to these shortcuts
            //so we're implementing the command on the control only.

            //Set the "Edit" shortcut on the grid control
            if (AllowEditing)
            {
                EditSelectedItemsBarButton.KeyGesture = new KeyGesture(Key.Return);
            }
            else
            {
                EditSelectedItemsBarButton.KeyGesture = null;
            }


            if (AllowCloning)
            {
                CloneItemBarButton.KeyGesture = new KeyGesture(Key.Insert, ModifierKeys.Control);
            }
            else
            {
                CloneItemBarButton.KeyGesture = null;
            }

            if (AllowGrouping)
            {
                ToggleGroupingBarButton.KeyGesture = new KeyGesture(Key.G, ModifierKeys.Control);
            }
            else
            {
                ToggleGroupingBarButton.KeyGesture = null;
            }

            NewItemBarButton.KeyGesture = new KeyGesture(Key.Insert);
            DeleteSelectedItemsBarButton.KeyGesture = new KeyGesture(Key.Delete);
            
            // Ctrl+Return for Replace is added as an input binding on the control itself; without
            // a mass editor view, every input binding on the control is cleared instead.
            if (_container.TryResolve<IEntityMassEditorView<T>>() != null)
            {
                var replaceGesture = new KeyGesture( Key.Return, ModifierKeys.Control);

                InputBinding replaceBinding = new InputBinding(viewModel.ReplaceSelectedItemsCommand, replaceGesture);
                InputBindings.Add(replaceBinding);
            }
            else
            {
                InputBindings.Clear();
            }
        }

        /// <summary>
        /// Scans the visible rows and stops at the first one that is not expanded; if such a row
        /// exists, every group is expanded, otherwise every group is collapsed. For example, with
        /// three visible group rows and the second collapsed, all three end up expanded. The flag's
        /// name reads backwards: true means a collapsed row was found.
        /// </summary>
        private void ToggleGroupingExecute()
        {
            //Expands or collapses all the groups      
            if (_gridControl.VisibleRowCount > 0)
            {
                // If any group is collapsed, pass true to this method, otherwise, pass false.
                bool groupsExpanded = false;

                for (int i = 0; i <= _gridControl.VisibleRowCount - 1; i++)
                {
                    var handle = _gridControl.GetRowHandleByVisibleIndex(i);
                    if (!_gridControl.IsGroupRowExpanded(handle))
                    {
                        groupsExpanded = true;
                        break;
                    }
                }

                if (groupsExpanded)
                    _gridControl.ExpandAllGroups();
                else
                    _gridControl.CollapseAllGroups();
            }
        }

        /// <summary>
        /// Enabled only when the grid exists and its ItemsSource is an ICollection with at least
        /// one item; a missing grid or a source that is not an ICollection disables it.
        /// </summary>
        private bool CanToggleGroupingExecute()
        {
            bool returnValue = false;
            if (_gridControl != null)
            {
                ICollection collection = _gridControl.ItemsSource as ICollection;
                if (collection != null)
                {
                    returnValue = collection.Count > 0;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// A null layout means none has been saved for this identifier, so the grid keeps the
        /// columns PopulateGridColumns built.
        /// </summary>
        private void RestoreLayout()
        {
            string layout = _settings.GetLayout(DetailListLayoutIdentifier);
            if (layout != null)
            {
                _gridControl.RestoreLayoutFromXML(layout, true);
            }
        }

        /// <summary>
        /// Stores the grid's current layout XML under the same identifier that RestoreLayout reads.
        /// </summary>
        private void SaveLayout()
        {
            _settings.SaveLayout(DetailListLayoutIdentifier, _gridControl.GetLayoutXML());
        }

        #endregion //Private Methods

        #region Event Handlers

        /// <summary>
        /// Adds this control's items to the menu being opened; nothing is added when the payload's
        /// Items is null.
        /// </summary>
        private void EntityGridControl_ContextMenuOpening<T>(Fenrario.Apex.Client.WPF.Infrastructure.Core.Events.ContextMenuOpeningPayload args) where T : DomainEntity
        {
            if (args.Items == null) return;

            args.MenuItems.AddRange(GetContextMenuItems<T>());
        }
        
        /// <summary>
        /// Static WPF callback, so the instance comes from sender. The current EntityType is passed
        /// as the generic argument to InitializeForEntityType, and the new grid is then shown in
        /// the placeholder. Setting EntityType to null leaves the existing grid in place.
        /// </summary>
        private static void OnEntityTypePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var currentInstance = sender as EntityDetailListControl;
            if (currentInstance.EntityType != null)
            {
                //Use reflection to call the generic initialize method
                GenericsHelper.InvokeGenericMethod(currentInstance.GetType(), "InitializeForEntityType", currentInstance, currentInstance.EntityType, null);
                currentInstance.GridPlaceHolder.Content = currentInstance._gridControl;
            }
        }

        /// <summary>
        /// Acts only when the new DataContext is a view model for the same T this handler was
        /// hooked with; any other DataContext leaves the grid as it is.
        /// </summary>
        private void EntityDetailListControl_DataContextChanged<T>(object sender, DependencyPropertyChangedEventArgs e) where T : DomainEntity
        {            
            var viewModel = DataContext as IEntityDetailListViewModel<T>;
            if (viewModel != null)
            {
                BindGrid(viewModel);
                (_gridControl as EntityGridControl<T>).ShowDefaultContextMenuItems = false;
                // Runs after BindGrid so that the gestures reflect any change BindGrid made to
                // AllowGrouping.
                SetShortcutKeys(viewModel);
            }
        }

        /// <summary>
        /// A double-click on a group row toggles that group; on a data row it selects the row and,
        /// if editing is allowed and a view model is present, runs the edit command.
        /// </summary>
        private void GridControl_MouseDoubleClick<T>(object sender, MouseButtonEventArgs e) where T : DomainEntity
        {
            int rowHandle = _gridControl.TableView.GetRowHandleByMouseEventArgs(e);
            if (_gridControl.IsValidRowHandle(rowHandle))
            {
                if (_gridControl.IsGroupRowHandle(rowHandle))
                {
                    if (_gridControl.IsGroupRowExpanded(rowHandle))
                        _gridControl.CollapseGroupRow(rowHandle);
                    else
                        _gridControl.ExpandGroupRow(rowHandle);
                }
                else
                {
                    _gridControl.SelectItem(rowHandle);
                    var viewModel = DataContext as IEntityDetailListViewModel<T>;
                    if (AllowEditing && viewModel != null)
                    {
                        viewModel.EditSelectedItemsCommand.Execute(null);
                    }
                }
            }
            // Marked handled even when the click did not land on a valid row.
            e.Handled = true;
        }

        /// <summary>
        /// Copies the grid's selection into the view model. The view model's CollectionChanged
        /// handler is detached during the copy; otherwise the Clear and each Add would trigger
        /// SelectedItems_CollectionChanged and reset the grid's selection partway through.
        /// </summary>
        private void SelectionChanged<T>(object sender, GridSelectionChangedEventArgs e) where T : DomainEntity
        {
            var viewModel = DataContext as IEntityDetailListViewModel<T>;
            if (viewModel != null)
            {
                viewModel.SelectedItems.CollectionChanged -= SelectedItems_CollectionChanged<T>;
                viewModel.SelectedItems.Clear();
                foreach (T newValue in _gridControl.SelectedItems)
                {
                    viewModel.SelectedItems.Add(newValue);
                }
                viewModel.SelectedItems.CollectionChanged += SelectedItems_CollectionChanged<T>;
            }
        }

        /// <summary>
        /// Mirrors the view model's SelectedItems back into the grid. Each item's position in
        /// ItemsSource is used as a list index and converted to a row handle, so grouping or
        /// sorting does not affect the mapping. The grid's SelectionChanged is detached meanwhile
        /// so that SelectionChanged does not copy the partial selection back.
        /// </summary>
        private void SelectedItems_CollectionChanged<T>(object sender, NotifyCollectionChangedEventArgs e) where T : DomainEntity
        {
            //Stop the loopback
            var viewModel = DataContext as IEntityDetailListViewModel<T>;
            if (viewModel != null)
            {
                _gridControl.SelectionChanged -= SelectionChanged<T>;
                _gridControl.UnselectAll();
                foreach (T item in viewModel.SelectedItems)
                {
                    int index = viewModel.ItemsSource.IndexOf(item);
                    int rowHandle = _gridControl.GetRowHandleByListIndex(index);
                    _gridControl.SelectItem(rowHandle);           
                }
                _gridControl.SelectionChanged += SelectionChanged<T>;
            }
        }

        /// <summary>
        /// Saving is skipped in design mode, where _settings was never assigned.
        /// </summary>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            if (!_inDesignMode)
            {
                SaveLayout();
            }
        }

        #endregion // Event Handlers

        #region Properties

        /// <summary>
        /// Key for the saved layout, for example "Order_OrderLine_5" for master Order, entity
        /// OrderLine and InstanceID 5. Both type properties must be set, otherwise reading Name
        /// throws; InstanceID defaults to 0.
        /// </summary>
        private string DetailListLayoutIdentifier
        {
            get
            {
                return string.Format("{0}_{1}_{2}", MasterEntityType.Name, EntityType.Name, InstanceID);
            }
        }

        #endregion //Properties

    }
}
