/*
 * Shows two grids of entities of a type chosen at runtime, one for unassigned and one for assigned
 * items, and moves rows between them through the commands of an IEntityChildrenViewModel<T> data
 * context. When the data context changes and EntityType is set, reflection calls
 * InitializeForEntityType<T>, which resolves both grids from the Unity container, generates and
 * trims their columns, restores saved layouts, binds them to the view model's UnassignedEntities
 * and AssignedEntities, and hooks selection, double-click and context menu handlers. Grid
 * selections are copied into the view model's selected-item lists, and counts and limits are bound
 * back onto this control for the bulk commands' CanExecute checks. Layouts are saved on unload
 * under a key built from the entity type name and InstanceID, and read back on the next
 * initialization.
 */
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using ChildControlResources = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls.Resources.EntityChildrenControl;
using Drawing = System.Drawing;
using ImageFormat = System.Drawing.Imaging.ImageFormat;
using Orientation = System.Windows.Controls.Orientation;
using UserControl = System.Windows.Controls.UserControl;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
  public partial class EntityChildrenControl : UserControl
  {

    /// <summary>
    /// Static, so one logger is shared by every instance; each constructor call sets its name again
    /// on that shared instance.
    /// </summary>
    private static readonly ICustomLogger _logger = ServiceLocator.Current.GetInstance<ICustomLogger>();
    /// <summary>
    /// Audit column names that HideDBColumns hides in both grids once their columns have been
    /// generated.
    /// </summary>
    private static readonly string _createdBy = "created_by";
    private static readonly string _createdTime = "created_time";
    private static readonly string _modifiedBy = "modified_by";
    private static readonly string _modifiedTime = "modified_time";

    /// <summary>
    /// Placeholder grids that keep these fields non-null for the bulk-command checks before
    /// InitializeForEntityType replaces both with container-resolved EntityGridControl&lt;T&gt;
    /// instances.
    /// </summary>
    private BaseGridControl _unassignedEntitiesGrid = new BaseGridControl();
    private BaseGridControl _assignedEntitiesGrid = new BaseGridControl();

    /// <summary>
    /// Copied from the view model during initialization; if the data context is not an
    /// IEntityChildrenViewModel&lt;T&gt; they stay null, and the bulk actions then only select
    /// rows.
    /// </summary>
    private ICommand _assignEntitiesCommand;
    private ICommand _unassignEntitiesCommand;

    /// <summary>
    /// Layout store read by RestoreLayout and written by SaveLayout; left null in the designer,
    /// where no service lookup is made.
    /// </summary>
    private EntityChildrenControlSettings _settings;

    private enum EntityChildControlType
    {
      Assigned,
      Unassigned
    };

    public EntityChildrenControl()
    {
      InitializeComponent();

      // The bulk commands read the grid fields and count properties at call time, so they keep
      // working after initialization swaps the grids.
      AssignAllEntitiesCommand = new DelegateCommandEx(AssignAllVisibleEntitiesExecute, AssignAllVisibleEntitiesCanExecute);
      UnassignAllEntitiesCommand = new DelegateCommandEx(UnassignAllVisibleEntitiesExecute, UnassignAllVisibleEntitiesCanExecute);

      AdditionalAssignedContextMenuItems = new List<IContextMenuItem>();
      AdditionalUnassignedContextMenuItems = new List<IContextMenuItem>();

      // The designer has no service locator setup, so persisted settings are fetched only at
      // runtime.
      if (!DesignerProperties.GetIsInDesignMode(this))
      {
        PresentationPersistableSettings settings = ServiceLocator.Current.GetInstance<PresentationPersistableSettings>();
        _settings = settings.EntityChildrenControlSettings;
      }

      // Orientation is a plain property with no change notification, so the image and panel
      // properties derived from it reflect whatever value holds when they are read.
      Orientation = Orientation.Vertical;
      _logger.SetLoggerName(GetType());
    }

    public List<IContextMenuItem> AdditionalAssignedContextMenuItems { get; set; }

    public List<IContextMenuItem> AdditionalUnassignedContextMenuItems { get; set; }
    
    public Orientation Orientation { get; set; }

    /// <summary>
    /// The button panel runs across the grids' layout: a Horizontal control gives a vertical panel,
    /// and any other value gives a horizontal one.
    /// </summary>
    public Orientation ButtonPanelOrientation
    {
      get { return Orientation == Orientation.Horizontal ? Orientation.Vertical : Orientation.Horizontal; }
    }

    /// <summary>
    /// Each read builds a new Image; the vertical icon is used for every Orientation other than
    /// Horizontal, and the other button images below follow the same rule.
    /// </summary>
    public Image AssignAllButtonImage
    {
      get
      {
        if (Orientation == Orientation.Horizontal)
          return GetButtonImage(ChildControlResources.EntityChildControl_AssignAll_HorizontalIcon);
        return GetButtonImage(ChildControlResources.EntityChildControl_AssignAll_VerticalIcon);
      }
    }

    public Image AssignButtonImage
    {
      get
      {
        if (Orientation == Orientation.Horizontal)
          return GetButtonImage(ChildControlResources.EntityChildControl_Assign_HorizontalIcon);
        return GetButtonImage(ChildControlResources.EntityChildControl_Assign_VerticalIcon);
      }
    }

    public Image UnassignAllButtonImage
    {
      get
      {
        if (Orientation == Orientation.Horizontal)
          return GetButtonImage(ChildControlResources.EntityChildControl_UnassignAll_HorizontalIcon);
        return GetButtonImage(ChildControlResources.EntityChildControl_UnassignAll_VerticalIcon);
      }
    }

    public Image UnassignButtonImage
    {
      get
      {
        if (Orientation == Orientation.Horizontal)
          return GetButtonImage(ChildControlResources.EntityChildControl_Unassign_HorizontalIcon);
        return GetButtonImage(ChildControlResources.EntityChildControl_Unassign_VerticalIcon);
      }
    }

    public Image AssignNewButtonImage
    {
      get
      {
        if (Orientation == Orientation.Horizontal)
          return GetButtonImage(ChildControlResources.EntityChildControl_AssignNew_HorizontalIcon);
        return GetButtonImage(ChildControlResources.EntityChildControl_AssignNew_VerticalIcon);
      }
    }

    public ICommand AssignAllEntitiesCommand { get; private set; }

    public ICommand UnassignAllEntitiesCommand { get; private set; }

    /// <summary>
    /// Returns the placeholder grid until initialization, then the typed grid placed in the view.
    /// </summary>
    public BaseGridControl UnassignedEntitiesGrid { get { return _unassignedEntitiesGrid; } }

    public BaseGridControl AssignedEntitiesGrid { get { return _assignedEntitiesGrid; } }

    /// <summary>
    /// Header shown above the unassigned grid; if still null at initialization it is replaced by a
    /// Label captioned with the entity type's plural title.
    /// </summary>
    public static readonly DependencyProperty UnassignedGridHeaderControlProperty =
        DependencyProperty.Register("UnassignedGridHeaderControl", typeof(FrameworkElement), typeof(EntityChildrenControl), new UIPropertyMetadata(null));

    public FrameworkElement UnassignedGridHeaderControl
    {
      get { return (FrameworkElement)GetValue(UnassignedGridHeaderControlProperty); }
      set { SetValue(UnassignedGridHeaderControlProperty, value); }
    }

    public static readonly DependencyProperty AssignedGridHeaderControlProperty =
        DependencyProperty.Register("AssignedGridHeaderControl", typeof(FrameworkElement), typeof(EntityChildrenControl), new UIPropertyMetadata(null));

    public FrameworkElement AssignedGridHeaderControl
    {
      get { return (FrameworkElement)GetValue(AssignedGridHeaderControlProperty); }
      set { SetValue(AssignedGridHeaderControlProperty, value); }
    }

    /// <summary>
    /// Type argument for InitializeForEntityType&lt;T&gt;; it must derive from DomainEntity to
    /// satisfy that constraint, and while it is null no initialization happens.
    /// </summary>
    public static readonly DependencyProperty EntityTypeProperty =
        DependencyProperty.Register("EntityType", typeof(Type), typeof(EntityChildrenControl), null);

    public Type EntityType
    {
      get { return (Type)GetValue(EntityTypeProperty); }
      set { SetValue(EntityTypeProperty, value); }
    }

    public static readonly DependencyProperty AssignAllButtonTooltipProperty =
        DependencyProperty.Register("AssignAllButtonTooltip", typeof(string), typeof(EntityChildrenControl), new UIPropertyMetadata(null));

    public string AssignAllButtonTooltip
    {
      get { return (string)GetValue(AssignAllButtonTooltipProperty); }
      set { SetValue(AssignAllButtonTooltipProperty, value); }
    }

    public static readonly DependencyProperty AssignButtonTooltipProperty =
        DependencyProperty.Register("AssignButtonTooltip", typeof(string), typeof(EntityChildrenControl), new UIPropertyMetadata(null));

    public string AssignButtonTooltip
    {
      get { return (string)GetValue(AssignButtonTooltipProperty); }
      set { SetValue(AssignButtonTooltipProperty, value); }
    }

    public static readonly DependencyProperty UnassignButtonTooltipProperty =
        DependencyProperty.Register("UnassignButtonTooltip", typeof(string), typeof(EntityChildrenControl), new UIPropertyMetadata(null));

    public string UnassignButtonTooltip
    {
      get { return (string)GetValue(UnassignButtonTooltipProperty); }
      set { SetValue(UnassignButtonTooltipProperty, value); }
    }

    public static readonly DependencyProperty UnassignAllButtonTooltipProperty =
        DependencyProperty.Register("UnassignAllButtonTooltip", typeof(string), typeof(EntityChildrenControl), new UIPropertyMetadata(null));

    public string UnassignAllButtonTooltip
    {
      get { return (string)GetValue(UnassignAllButtonTooltipProperty); }
      set { SetValue(UnassignAllButtonTooltipProperty, value); }
    }

    public static readonly DependencyProperty AssignNewButtonTooltipProperty =
        DependencyProperty.Register("AssignNewButtonTooltip", typeof(string), typeof(EntityChildrenControl), new UIPropertyMetadata(null));

    public string AssignNewButtonTooltip
    {
      get { return (string)GetValue(AssignNewButtonTooltipProperty); }
      set { SetValue(AssignNewButtonTooltipProperty, value); }
    }

    /// <summary>
    /// Read each time the assigned grid's context menu opens, so changing it affects the next menu
    /// without reinitializing.
    /// </summary>
    public static readonly DependencyProperty AllowEditingProperty =
        DependencyProperty.Register("AllowEditing", typeof(bool), typeof(EntityChildrenControl), new UIPropertyMetadata(false));

    public bool AllowEditing
    {
      get { return (bool)GetValue(AllowEditingProperty); }
      set { SetValue(AllowEditingProperty, value); }
    }

    public static readonly DependencyProperty AllowNewProperty =
        DependencyProperty.Register("AllowNew", typeof(bool), typeof(EntityChildrenControl), new UIPropertyMetadata(false));

    public bool AllowNew
    {
      get { return (bool)GetValue(AllowNewProperty); }
      set { SetValue(AllowNewProperty, value); }
    }

    public static readonly DependencyProperty AllowCloningProperty =
        DependencyProperty.Register("AllowCloning", typeof(bool), typeof(EntityChildrenControl), new UIPropertyMetadata(false));

    public bool AllowCloning
    {
      get { return (bool)GetValue(AllowCloningProperty); }
      set { SetValue(AllowCloningProperty, value); }
    }

    /// <summary>
    /// Unlike the other flags, this one adds a delete item to both the assigned and the unassigned
    /// menus.
    /// </summary>
    public static readonly DependencyProperty AllowDeletingProperty =
       DependencyProperty.Register("AllowDeleting", typeof(bool), typeof(EntityChildrenControl), new UIPropertyMetadata(false));

    public bool AllowDeleting
    {
      get { return (bool)GetValue(AllowDeletingProperty); }
      set { SetValue(AllowDeletingProperty, value); }
    }

    /// <summary>
    /// When true, initialization clears and disables sorting on the assigned grid so rows keep the
    /// view model's order, and passes the flag on to the view model.
    /// </summary>
    public static readonly DependencyProperty IsAssignedListOrderedProperty =
        DependencyProperty.Register("IsAssignedListOrdered", typeof(bool), typeof(EntityChildrenControl), new UIPropertyMetadata(false));

    public bool IsAssignedListOrdered
    {
      get { return (bool)GetValue(IsAssignedListOrderedProperty); }
      set { SetValue(IsAssignedListOrderedProperty, value); }
    }

    /// <summary>
    /// Defaults to true and drives the assigned grid's auto-filter row through a one-way binding
    /// set during initialization.
    /// </summary>
    public static readonly DependencyProperty AllowRowFilteringOnAssignedProperty =
        DependencyProperty.Register("AllowRowFilteringOnAssigned", typeof(bool), typeof(EntityChildrenControl), new UIPropertyMetadata(true));

    public bool AllowRowFilteringOnAssigned
    {
      get { return (bool)GetValue(AllowRowFilteringOnAssignedProperty); }
      set { SetValue(AllowRowFilteringOnAssignedProperty, value); }
    }

    public static readonly DependencyProperty AllowRowFilteringOnUnassignedProperty =
        DependencyProperty.Register("AllowRowFilteringOnUnassigned", typeof(bool), typeof(EntityChildrenControl), new UIPropertyMetadata(true));

    public bool AllowRowFilteringOnUnassigned
    {
      get { return (bool)GetValue(AllowRowFilteringOnUnassignedProperty); }
      set { SetValue(AllowRowFilteringOnUnassignedProperty, value); }
    }

    /// <summary>
    /// Zero means no limit; initialization binds it two-way to the view model's MaxAssignments.
    /// </summary>
    public static readonly DependencyProperty MaxAssignedEntitiesProperty =
        DependencyProperty.Register("MaxAssignedEntities", typeof(int), typeof(EntityChildrenControl), new UIPropertyMetadata(0));

    public int MaxAssignedEntities
    {
      get { return (int)GetValue(MaxAssignedEntitiesProperty); }
      set { SetValue(MaxAssignedEntitiesProperty, value); }
    }

    /// <summary>
    /// Kept in step with AssignedEntities.Count by a one-way binding so the assign-all check can
    /// compare it with the limit.
    /// </summary>
    public static readonly DependencyProperty AssignedEntitiesCountProperty =
        DependencyProperty.Register("AssignedEntitiesCount", typeof(int), typeof(EntityChildrenControl), new UIPropertyMetadata(0));

    public int AssignedEntitiesCount
    {
      get { return (int)GetValue(AssignedEntitiesCountProperty); }
      set { SetValue(AssignedEntitiesCountProperty, value); }
    }

    public static readonly DependencyProperty UnassignedEntitiesCountProperty =
        DependencyProperty.Register("UnassignedEntitiesCount", typeof(int), typeof(EntityChildrenControl), new UIPropertyMetadata(0));

    public int UnassignedEntitiesCount
    {
      get { return (int)GetValue(UnassignedEntitiesCountProperty); }
      set { SetValue(UnassignedEntitiesCountProperty, value); }
    }

    public static readonly DependencyProperty PerspectiveStringSuffixProperty =
        DependencyProperty.Register("PerspectiveStringSuffix", typeof(string), typeof(EntityChildrenControl), new UIPropertyMetadata(null));

    public string PerspectiveStringSuffix
    {
      get { return (string)GetValue(PerspectiveStringSuffixProperty); }
      set { SetValue(PerspectiveStringSuffixProperty, value); }
    }

    /// <summary>
    /// Combined with the entity type name into the layout key, so two controls for the same type
    /// keep separate saved layouts.
    /// </summary>
    public static readonly DependencyProperty InstanceIDProperty =
        DependencyProperty.Register("InstanceID", typeof(int), typeof(EntityChildrenControl), null);

    public int InstanceID
    {
      get { return (int)GetValue(InstanceIDProperty); }
      set { SetValue(InstanceIDProperty, value); }
    }

    public static readonly DependencyProperty AllowAssignNewProperty =
        DependencyProperty.Register("AllowAssignNew", typeof(bool), typeof(EntityChildrenControl), new PropertyMetadata(true));

    public bool AllowAssignNew
    {
      get { return (bool)GetValue(AllowAssignNewProperty); }
      set { SetValue(AllowAssignNewProperty, value); }
    }

    /// <summary>
    /// Optional container type resolved and cast to EntityPropertyDescriptorList&lt;T&gt;; a type
    /// not deriving from that list makes initialization throw InvalidCastException.
    /// </summary>
    public static readonly DependencyProperty EntityPropertyDescriptorListOverrideProperty =
        DependencyProperty.Register("EntityPropertyDescriptorListOverride", typeof(Type), typeof(EntityChildrenControl), null);

    public Type EntityPropertyDescriptorListOverride
    {
      get { return (Type)GetValue(EntityPropertyDescriptorListOverrideProperty); }
      set { SetValue(EntityPropertyDescriptorListOverrideProperty, value); }
    }

    /// <summary>
    /// Runs only when both EntityType and DataContext are non-null at the moment it is called;
    /// GenericsHelper closes the private generic method over EntityType and invokes it on this
    /// instance.
    /// </summary>
    private void InitializeControl()
    {
      if (EntityType != null && DataContext != null)
      {
        GenericsHelper.InvokeGenericMethod(GetType(), "InitializeForEntityType", this, EntityType);
      }
    }

    /// <summary>
    /// Builds everything that depends on T; each call resolves new grids and attaches handlers and
    /// bindings to them, so it runs again in full on every data context change that reaches it.
    /// </summary>
    private void InitializeForEntityType<T>() where T : DomainEntity
    {
      IUnityContainer container = ServiceLocator.Current.GetInstance<IUnityContainer>();

      // Two separate resolutions give the two sides independent grid instances.
      _assignedEntitiesGrid = container.Resolve<EntityGridControl<T>>();
      _unassignedEntitiesGrid = container.Resolve<EntityGridControl<T>>();

      EntityGridControl<T> assignedEntitiesGrid = _assignedEntitiesGrid as EntityGridControl<T>;
      EntityGridControl<T> unassignedEntitiesGrid = _unassignedEntitiesGrid as EntityGridControl<T>;

      // Both grids share the one resolved descriptor list, so an override changes the columns on
      // both sides alike.
      if (EntityPropertyDescriptorListOverride != null)
      {
        EntityPropertyDescriptorList<T> list = (EntityPropertyDescriptorList<T>)container.Resolve(EntityPropertyDescriptorListOverride);

        assignedEntitiesGrid.EntityPropertyDescriptorList = list;
        unassignedEntitiesGrid.EntityPropertyDescriptorList = list;
      }

      // A data context of another type leaves the cached commands unset but does not stop the rest
      // of initialization.
      IEntityChildrenViewModel<T> entityChildrenViewModel = (DataContext as IEntityChildrenViewModel<T>);

      if (entityChildrenViewModel != null)
      {
        _assignEntitiesCommand = entityChildrenViewModel.AssignEntitiesCommand;
        _unassignEntitiesCommand = entityChildrenViewModel.UnassignEntitiesCommand;
      }

      // Generic handler instances are needed because the handlers cast the grids and view model to
      // T-specific types.
      assignedEntitiesGrid.SelectionChanged += AssignedView_SelectionChanged<T>;
      unassignedEntitiesGrid.SelectionChanged += UnassignedView_SelectionChanged<T>;

      // Columns must exist before HideDBColumns can find them by name, so the data context is set
      // and columns are generated first.
      unassignedEntitiesGrid.DataContext = DataContext;
      unassignedEntitiesGrid.PopulateGridColumns();
      HideDBColumns(_unassignedEntitiesGrid as BaseGridControl);

      assignedEntitiesGrid.DataContext = DataContext;
      assignedEntitiesGrid.PopulateGridColumns();
      HideDBColumns(_assignedEntitiesGrid as BaseGridControl);

      // The plural title is inserted into both resource captions, which are used only when no
      // header control was supplied.
      string entityTypeNamePlural = EntityTypeAttributes.GetEntityTypeAttributes(EntityType).TitlePlural;

      string assignedContent = string.Format(ProjectResources.EntityChildrenControlAssignedGridHeaderControlCaption, entityTypeNamePlural);
      string unassignedContent = string.Format(ProjectResources.EntityChildrenControlUnassignedGridHeaderControlCaption, entityTypeNamePlural);

      if (AssignedGridHeaderControl == null)
      {
        AssignedGridHeaderControl = new Label { Content = assignedContent };
      }

      if (UnassignedGridHeaderControl == null)
      {
        UnassignedGridHeaderControl = new Label { Content = unassignedContent };
      }

      // Restoring here follows column generation, because the fallback sort looks columns up by
      // name, and precedes the ItemsSource bindings.
      RestoreLayout<T>();

      unassignedEntitiesGrid.SetItemsSourceBinding("UnassignedEntities");
      unassignedEntitiesGrid.SetDataBindings();
      // Placing each grid in its placeholder puts it into this control's visual tree, which the
      // ancestor-based filter-row bindings below depend on.
      UnassignedEntitiesGridPlaceholder.Content = unassignedEntitiesGrid;

      assignedEntitiesGrid.SetItemsSourceBinding("AssignedEntities");
      assignedEntitiesGrid.SetDataBindings();
      AssignedEntitiesGridPlaceholder.Content = assignedEntitiesGrid;

      // Done after RestoreLayout so a sort saved in a layout cannot override the view model's
      // order.
      if (IsAssignedListOrdered)
      {
        assignedEntitiesGrid.ClearSorting();
        assignedEntitiesGrid.DisableColumnSorting();
      }

      unassignedEntitiesGrid.MouseDoubleClick += _unassignedEntitiesGrid_MouseDoubleClick<T>;
      assignedEntitiesGrid.MouseDoubleClick += _assignedEntitiesGrid_MouseDoubleClick<T>;

      // Turns off the grids' built-in menu items; the menus are built by the ContextMenuOpening
      // handlers instead.
      ClearContextMenu(unassignedEntitiesGrid);
      ClearContextMenu(assignedEntitiesGrid);

      unassignedEntitiesGrid.EntityContextMenuOpening += UnassignedEntitiesGrid_ContextMenuOpening<T>;
      assignedEntitiesGrid.EntityContextMenuOpening += AssignedEntitiesGrid_ContextMenuOpening<T>;

      (DataContext as IEntityChildrenViewModel<T>).PropertyChanged += viewModel_PropertyChanged<T>;

      (DataContext as IEntityChildrenViewModel<T>).IsAssignedListOrdered = IsAssignedListOrdered;

      // The RelativeSource walks up from the TableView to the nearest ancestor of this control's
      // type, so the filter row follows AllowRowFilteringOnAssigned on this instance.
      assignedEntitiesGrid.TableView.SetBinding(TableView.ShowAutoFilterRowProperty, new Binding()
      {
        Path = new PropertyPath("AllowRowFilteringOnAssigned"),
        RelativeSource = new RelativeSource { AncestorType = GetType() },
        Mode = BindingMode.OneWay
      });

      unassignedEntitiesGrid.TableView.SetBinding(TableView.ShowAutoFilterRowProperty, new Binding()
      {
        Path = new PropertyPath("AllowRowFilteringOnUnassigned"),
        RelativeSource = new RelativeSource { AncestorType = GetType() },
        Mode = BindingMode.OneWay
      });

      // These bindings have no explicit source, so they resolve against this control's
      // DataContext, the view model.
      SetBinding(EntityChildrenControl.MaxAssignedEntitiesProperty, new Binding()
      {
        Path = new PropertyPath("MaxAssignments"),
        Mode = BindingMode.TwoWay,
        UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
      });

      // One-way from AssignedEntities.Count; with the unassigned count below, these feed the
      // assign-all CanExecute check.
      SetBinding(EntityChildrenControl.AssignedEntitiesCountProperty, new Binding()
      {
        Path = new PropertyPath("AssignedEntities.Count"),
        Mode = BindingMode.OneWay,
        UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
      });

      SetBinding(EntityChildrenControl.UnassignedEntitiesCountProperty, new Binding()
      {
        Path = new PropertyPath("UnassignedEntities.Count"),
        Mode = BindingMode.OneWay,
        UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
      });

      // Every EntitiesUpdatedEvent<T> published through the aggregator is routed to
      // HandleUpdatedEntities for this instance.
      ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<EntitiesUpdatedEvent<T>>().Subscribe(HandleUpdatedEntities<T>);

    }

    /// <summary>
    /// Allows assign-all only when the unassigned grid shows rows and, with a limit set, every
    /// unassigned entity fits: with Max 5, Assigned 3 and Unassigned 3 the remaining 2 slots are
    /// fewer than 3, so it returns false; with Max 0 the limit part is always true.
    /// </summary>
    private bool AssignAllVisibleEntitiesCanExecute()
    {
      int remainingAssignmentSlots = MaxAssignedEntities - AssignedEntitiesCount;

      return _unassignedEntitiesGrid.VisibleRowCount > 0 &&
        (MaxAssignedEntities == 0 || !(remainingAssignmentSlots < UnassignedEntitiesCount));
    }

    /// <summary>
    /// All rows are selected first, then the view model's assign command runs with a null
    /// parameter, so it is given no explicit entity list.
    /// </summary>
    private void AssignAllVisibleEntitiesExecute()
    {
      if (_unassignedEntitiesGrid != null)
      {
        _unassignedEntitiesGrid.SelectAll();
      }
      if (_assignEntitiesCommand != null)
      {
        _assignEntitiesCommand.Execute(null);
      }
    }

    /// <summary>
    /// No limit applies on this side; any visible assigned row enables the command.
    /// </summary>
    private bool UnassignAllVisibleEntitiesCanExecute()
    {
      return _assignedEntitiesGrid.VisibleRowCount > 0;
    }

    private void UnassignAllVisibleEntitiesExecute()
    {
      if (_assignedEntitiesGrid != null)
      {
        _assignedEntitiesGrid.SelectAll();
      }
      if (_unassignEntitiesCommand != null)
      {
        _unassignEntitiesCommand.Execute(null);
      }
    }

    /// <summary>
    /// Built fresh on every menu opening from the current flags, in a fixed order: new, edit,
    /// clone, replace, delete, then the caller's extra items.
    /// </summary>
    private List<IContextMenuItem> GetAssignedContextMenuItems<T>() where T : DomainEntity
    {
      IUnityContainer container = ServiceLocator.Current.GetInstance<IUnityContainer>();
      List<IContextMenuItem> menuItems = new List<IContextMenuItem>();

      IEntityChildrenViewModel<T> entityViewModel = DataContext as IEntityChildrenViewModel<T>;

      menuItems = new List<IContextMenuItem>();

      // These items call the view model's commands directly; a data context that is not an
      // IEntityChildrenViewModel<T> makes entityViewModel null here.
      if (AllowNew)
      {
        ContextMenuItem item = new ContextMenuItem(
          "NewEntity",
          ProjectResources.NewEllipsisCaption,
          ProjectResources.NewItemTooltip,
          entityViewModel.AssignNewEntitiesCommand);

        menuItems.Add(item);
      }

      if (AllowEditing)
      {
        ContextMenuItem item = new ContextMenuItem(
          "EditEntity",
          ProjectResources.EditEllipsisCaption,
          ProjectResources.EditTooltip,
          entityViewModel.EditEntitiesCommand);

        menuItems.Add(item);
      }

      if (AllowCloning)
      {
        ContextMenuItem item = new ContextMenuItem(
          "CloneEntity",
          ProjectResources.CloneEllipsisCaption,
          ProjectResources.CloneSelectedItemsTooltip,
          entityViewModel.CloneEntitiesCommand);

        menuItems.Add(item);
      }

      // The replace item appears only when the container can resolve a mass editor view for T,
      // regardless of the Allow flags.
      if (container.TryResolve<IEntityMassEditorView<T>>() != null)
      {
        ContextMenuItem item = new ContextMenuItem(
          "ReplaceItems",
          ProjectResources.ReplaceEllipsisCaption,
          ProjectResources.ReplaceSelectedItemsTooltip,
          entityViewModel.ReplaceSelectedItemsCommand);

        menuItems.Add(item);
      }

      // The assigned-side selection list is passed as the final argument, so the delete item is
      // tied to the rows selected in this grid.
      if (AllowDeleting)
      {
        ContextMenuItem item = new ContextMenuItem(
          "DeleteEntity",
          ProjectResources.DeleteEllipsisCaption,
          ProjectResources.DeleteTooltip,
          entityViewModel.DeleteEntitiesCommand,
          false,
          entityViewModel.SelectedAssignedItems);

        menuItems.Add(item);
      }

      // Extra items are appended only when no item with the same Identifier is present, so
      // built-in items win, and of two extras sharing an Identifier only the first is kept,
      // because each addition is checked against the growing list.
      foreach (IContextMenuItem item in AdditionalAssignedContextMenuItems)
      {
        if (menuItems.Exists(c => c.Identifier == item.Identifier) == false)
        {
          menuItems.Add(item);
        }
      }

      return menuItems;
    }

    /// <summary>
    /// The unassigned menu offers only delete, tied to the unassigned selection, followed by the
    /// caller's extra unassigned items.
    /// </summary>
    private List<IContextMenuItem> GetUnassignedContextMenuItems<T>() where T : DomainEntity
    {
      List<IContextMenuItem> menuItems = new List<IContextMenuItem>();

      IEntityChildrenViewModel<T> entityViewModel = DataContext as IEntityChildrenViewModel<T>;

      menuItems = new List<IContextMenuItem>();

      if (AllowDeleting)
      {
        ContextMenuItem item = new ContextMenuItem(
          "DeleteMenuItem",
          ProjectResources.DeleteEllipsisCaption,
          ProjectResources.DeleteTooltip,
          entityViewModel.DeleteEntitiesCommand,
          false,
          entityViewModel.SelectedUnassignedItems);

        menuItems.Add(item);
      }

      // Same Identifier rule as the assigned menu: built-in delete and earlier extras take
      // precedence.
      foreach (IContextMenuItem item in AdditionalUnassignedContextMenuItems)
      {
        if (menuItems.Exists(c => c.Identifier == item.Identifier) == false)
        {
          menuItems.Add(item);
        }
      }

      return menuItems;
    }

    /// <summary>
    /// Hides the grid's own default items, leaving only those added through the
    /// EntityContextMenuOpening handlers.
    /// </summary>
    private void ClearContextMenu<T>(EntityGridControl<T> grid) where T : DomainEntity
    {
      grid.ShowDefaultContextMenuItems = false;
    }

    /// <summary>
    /// Applies externally published entity updates through the view model while both grids defer
    /// refreshing.
    /// </summary>
    private void HandleUpdatedEntities<T>(List<T> entities) where T : DomainEntity
    {
      try
      {
        // Begin and End are paired across both grids, and the finally block ends both even when
        // the update throws.
        _unassignedEntitiesGrid.BeginDataUpdate();
        _assignedEntitiesGrid.BeginDataUpdate();
        (DataContext as IEntityChildrenViewModel<T>).UpdateEntities(entities);
      }
      catch (InvalidOperationException e)
      {
        // Only InvalidOperationException is caught and logged as a warning; any other exception
        // propagates after the grids' updates are ended.
        _logger.LogWarning(e.Message, e);
      }
      finally
      {
        _unassignedEntitiesGrid.EndDataUpdate();
        _assignedEntitiesGrid.EndDataUpdate();
      }
    }

    /// <summary>
    /// Hides the four audit columns by name; it runs after column generation so the columns exist.
    /// </summary>
    private void HideDBColumns(BaseGridControl entityGridControl)
    {
      entityGridControl.HideColumnByName(_createdBy);
      entityGridControl.HideColumnByName(_createdTime);
      entityGridControl.HideColumnByName(_modifiedTime);
      entityGridControl.HideColumnByName(_modifiedBy);
    }

    /// <summary>
    /// Converts a resource bitmap to a PNG-encoded WPF image source wrapped in a new Image element.
    /// </summary>
    private Image GetButtonImage(Drawing.Bitmap bitMap)
    {
      return new Image { Source = ImageTool.BitmapToBitmapImage(bitMap, ImageFormat.Png) };
    }

    /// <summary>
    /// Identifier to save/restore this grid's layout
    /// </summary>
    private string ChildrenControlLayoutIdentifier
    {
      // For an EntityType named Widget and InstanceID 2 the key is Widget_2; EntityType must be
      // set when this is read.
      get { return string.Format("{0}_{1}", EntityType.Name, InstanceID); }
    }

    /// <summary>
    /// A saved layout for a side takes precedence; without one, the descriptor column whose
    /// ListColumnSortIndex is 0 becomes the first sort column on that side.
    /// </summary>
    private void RestoreLayout<T>()
      where T : DomainEntity
    {
      string sortColumnIdentifier = GetSortColumnIdentifier<T>();

      string assignedLayout = _settings.GetAssignedLayout(ChildrenControlLayoutIdentifier);
      string unassignedLayout = _settings.GetUnassignedLayout(ChildrenControlLayoutIdentifier);

      // Each side is checked separately, so one grid can restore a saved layout while the other
      // falls back to the default sort.
      if (assignedLayout != null)
      {
        _assignedEntitiesGrid.RestoreLayoutFromXML(assignedLayout);
      }
      else if (!string.IsNullOrEmpty(sortColumnIdentifier))
      {
        // The fallback relies on GetColumnByName finding a column with the descriptor's identifier
        // among the generated columns.
        _assignedEntitiesGrid.Columns.GetColumnByName(sortColumnIdentifier).SortIndex = 0;
      }

      if (unassignedLayout != null)
      {
        _unassignedEntitiesGrid.RestoreLayoutFromXML(unassignedLayout);
      }
      else if (!string.IsNullOrEmpty(sortColumnIdentifier))
      {
        _unassignedEntitiesGrid.Columns.GetColumnByName(sortColumnIdentifier).SortIndex = 0;
      }
    }

    /// <summary>
    /// Writes both grids' current layout XML under the shared key, where the next RestoreLayout for
    /// the same type and InstanceID reads it.
    /// </summary>
    private void SaveLayout()
    {
      using (_logger.CreateInfoScope("EntityChildrenControl.SaveLayout"))
      {
        _settings.SaveAssignedLayout(ChildrenControlLayoutIdentifier, _assignedEntitiesGrid.GetLayoutXML());
        _settings.SaveUnassignedLayout(ChildrenControlLayoutIdentifier, _unassignedEntitiesGrid.GetLayoutXML());
      }
    }

    /// <summary>
    /// No menu items are added when the payload carries no Items.
    /// </summary>
    private void AssignedEntitiesGrid_ContextMenuOpening<T>(ContextMenuOpeningPayload args) where T : DomainEntity
    {
      if (args.Items == null)
      {
        return;
      }

      args.MenuItems.AddRange(GetAssignedContextMenuItems<T>());
    }

    private void UnassignedEntitiesGrid_ContextMenuOpening<T>(ContextMenuOpeningPayload args) where T : DomainEntity
    {
      if (args.Items == null)
      {
        return;
      }

      args.MenuItems.AddRange(GetUnassignedContextMenuItems<T>());
    }

    /// <summary>
    /// A left-button double-click on an assigned row unassigns that single entity; other buttons
    /// are passed on unhandled.
    /// </summary>
    private void _assignedEntitiesGrid_MouseDoubleClick<T>(object sender, MouseButtonEventArgs e) where T : DomainEntity
    {
      if (e.ChangedButton != MouseButton.Left)
      {
        return;
      }

      EntityGridControl<T> grid = e.Source as EntityGridControl<T>;
      IEntityChildrenViewModel<T> entityViewModel = DataContext as IEntityChildrenViewModel<T>;
      // The row handle comes from the mouse position, so double-clicks on headers or empty space
      // give a handle that IsValidRowHandle rejects.
      int handle = grid.TableView.GetRowHandleByMouseEventArgs(e);

      if (entityViewModel != null && grid.IsValidRowHandle(handle))
      {
        var entities = new List<T>
        {
                    grid.GetRow(handle) as T
        };
        // The entity is passed as a one-element list, so the command acts on the clicked row
        // rather than the current selection.
        entityViewModel.UnassignEntitiesCommand.Execute(entities);
      }

      // Any left double-click is marked handled, even one that hit no row.
      e.Handled = true;
    }

    private void _unassignedEntitiesGrid_MouseDoubleClick<T>(object sender, MouseButtonEventArgs e) where T : DomainEntity
    {
      if (e.ChangedButton != MouseButton.Left)
      {
        return;
      }

      EntityGridControl<T> grid = e.Source as EntityGridControl<T>;
      IEntityChildrenViewModel<T> entityViewModel = DataContext as IEntityChildrenViewModel<T>;
      int handle = grid.TableView.GetRowHandleByMouseEventArgs(e);

      if (entityViewModel != null && grid.IsValidRowHandle(handle))
      {
        var entities = new List<T>
        {
                    grid.GetRow(handle) as T
        };

        // On this side the assign command is run only when CanExecute with a null parameter allows
        // it.
        if (entityViewModel.AssignEntitiesCommand.CanExecute(null))
          entityViewModel.AssignEntitiesCommand.Execute(entities);
      }

      e.Handled = true;
    }

    /// <summary>
    /// Clears and refills the view model's assigned selection so it mirrors the grid's current
    /// selection exactly.
    /// </summary>
    private void AssignedView_SelectionChanged<T>(object sender, GridSelectionChangedEventArgs e) where T : DomainEntity
    {
      EntityGridControl<T> assignedEntitiesGrid = (_assignedEntitiesGrid as EntityGridControl<T>);
      IEntityChildrenViewModel<T> entityViewModel = DataContext as IEntityChildrenViewModel<T>;

      if (entityViewModel != null)
      {
        entityViewModel.SelectedAssignedItems.Clear();

        foreach (T item in assignedEntitiesGrid.SelectedItems)
        {
          entityViewModel.SelectedAssignedItems.Add(item);
        }
      }
    }

    /// <summary>
    /// Each data context change retries initialization, so a control whose EntityType is already
    /// set is wired to each new view model.
    /// </summary>
    private void EntityChildrenControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      InitializeControl();
    }

    /// <summary>
    /// On any property change of the view model both grids reset their selection, with the focused
    /// row clamped to each list's current count.
    /// </summary>
    private void viewModel_PropertyChanged<T>(object sender, PropertyChangedEventArgs e) where T : DomainEntity
    {
      if (sender != null)
      {
        IEntityChildrenViewModel<T> viewModel = sender as IEntityChildrenViewModel<T>;

        UpdateRowSelection(_assignedEntitiesGrid, viewModel.AssignedEntities.Count);
        UpdateRowSelection(_unassignedEntitiesGrid, viewModel.UnassignedEntities.Count);
      }
    }

    /// <summary>
    /// Clears the selection and reselects the focused row, or the last row when focus lies past the
    /// end or is negative.
    /// </summary>
    private void UpdateRowSelection(BaseGridControl grid, int gridItemCount)
    {
      grid.UnselectAll();

      int focusedRowHandle = grid.TableView.FocusedRowHandle;

      // With 4 items and focus on row 7, row 3 is selected and focused; with focus on row 2 it
      // stays on row 2.
      if ((focusedRowHandle >= gridItemCount) || (focusedRowHandle < 0))
      {
        grid.SelectItem(gridItemCount - 1);
        grid.TableView.MoveFocusedRow(gridItemCount - 1);
      }
      else
      {
        grid.SelectItem(focusedRowHandle);
        grid.TableView.MoveFocusedRow(focusedRowHandle);
      }
    }

    /// <summary>
    /// Reads the descriptor list registered for T, even when EntityPropertyDescriptorListOverride
    /// is set, and returns an empty string when no descriptor has ListColumnSortIndex 0.
    /// </summary>
    private string GetSortColumnIdentifier<T>() where T : DomainEntity
    {
      EntityPropertyDescriptor entityPropertyDescriptor =
        ServiceLocator.Current
        .GetInstance<EntityPropertyDescriptorList<T>>()
        .FirstOrDefault(d => d.ListColumnSortIndex == 0);

      if (entityPropertyDescriptor == null)
        return string.Empty;

      return entityPropertyDescriptor.Identifier;
    }

    /// <summary>
    /// Mirrors the unassigned grid's selection into the view model, in the same way the assigned
    /// handler does.
    /// </summary>
    private void UnassignedView_SelectionChanged<T>(object sender, GridSelectionChangedEventArgs e) where T : DomainEntity
    {
      EntityGridControl<T> unassignedEntitiesGrid = (_unassignedEntitiesGrid as EntityGridControl<T>);
      IEntityChildrenViewModel<T> entityViewModel = DataContext as IEntityChildrenViewModel<T>;

      if (entityViewModel != null)
      {
        entityViewModel.SelectedUnassignedItems.Clear();

        foreach (T item in unassignedEntitiesGrid.SelectedItems)
        {
          entityViewModel.SelectedUnassignedItems.Add(item);
        }
      }
    }

    /// <summary>
    /// Saving on unload is what lets the next initialization of the same type and InstanceID
    /// restore the grids' layouts.
    /// </summary>
    private void UserControl_Unloaded(object sender, RoutedEventArgs e)
    {
      SaveLayout();
    }

  }
}
