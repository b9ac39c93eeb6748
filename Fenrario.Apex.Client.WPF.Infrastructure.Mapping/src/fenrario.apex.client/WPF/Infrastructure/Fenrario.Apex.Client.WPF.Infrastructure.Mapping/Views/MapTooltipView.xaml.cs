using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Views
{
    /// <summary>
    /// Interaction logic for MapTooltipView.xaml
    /// </summary>
    public partial class MapTooltipView : BaseView, IDragDropView
    {
        /// <summary>
        /// Created only outside design mode. The drop and drag-exit handlers use it to auto-scroll
        /// MapTooltipScrollView vertically.
        /// </summary>
        private AutoScrollHelper _scrollHelper;

        /// <summary>
        /// The item view whose drop border was shown last, kept so that its border can be hidden
        /// when the pointer moves onto another item.
        /// </summary>
        private MapTooltipItemView _previousMapTooltipItemView;

        /// <summary>
        /// Initializes a new instance of the <see cref="MapTooltipView"/> class.
        /// </summary>
        public MapTooltipView()
        {
            InitializeComponent();

            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _scrollHelper = new AutoScrollHelper(this.MapTooltipScrollView);
            }

            // A preview (tunnelling) event, so the selection is updated before child elements of
            // the tooltip handle the press.
            this.PreviewMouseLeftButtonDown += this.PreviewMouseLeftButtonDownHandler;
        }

        /// <summary>
        /// Gets or sets a reference to the parent mapview.
        /// </summary>
        public MapView ParentMapView
        {
            get;
            set;
        }

        /// <summary>
        /// Occurs when the tooltip should be keept open.
        /// </summary>
        public event System.Action KeepOpen;

        /// <summary>
        /// Occurs when the tooltip requires to close.
        /// </summary>
        public event System.Action RequestClose;

        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        public List<object> Items
        {
            get
            {
                // The items live in the DataContext. This returns null whenever the DataContext
                // holds anything other than a List<object>.
                return this.DataContext as List<object>;
            }
            set
            {
                this.DataContext = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether dragging and dropping is allowed.
        /// </summary>
        public bool AllowDragDrop
        {
            get;
            set;
        }

        /// <summary>
        /// Selects the item under the pointer in the parent map view. With no Ctrl key held, the
        /// selection is replaced. With either Ctrl key held, the item is added. Pressing on an item
        /// that is already selected changes nothing, so a multi-selection stays intact.
        /// </summary>
        private void PreviewMouseLeftButtonDownHandler(object sender, MouseEventArgs e)
        {
            if (ParentMapView.SelectionMode == MapSelectionMode.None)
            {
                return;
            }

            MapTooltipItemView mapTooltipItemView = this.GetMapTooltipItemView(e.GetPosition(this));

            if (mapTooltipItemView != null)
            {
                if (ParentMapView.ViewModel.SelectedItems.Contains(mapTooltipItemView.Item))
                {
                    return;
                }

                // Both Ctrl keys must be up to replace the selection. Holding either one extends
                // it instead.
                if (Keyboard.IsKeyUp(Key.LeftCtrl) && Keyboard.IsKeyUp(Key.RightCtrl))
                {
                    ParentMapView.ViewModel.SelectedItems.Clear();
                }

                ParentMapView.ViewModel.SelectedItems.Add(mapTooltipItemView.Item);                
            }
        }

        private MapTooltipItemView GetMapTooltipItemView(Point point)
        {
            // The point is relative to this view. Hit-testing walks up from the element under it
            // to the enclosing MapTooltipItemView, and the result is null when the point is not
            // over an item.
            return VisualTreeTool.FindVisualParent<MapTooltipItemView>(this.InputHitTest(point) as DependencyObject);
        }

        #region IDragDropView

        /// <summary>
        /// Can a drag occur at the specified drag point?
        /// </summary>
        /// <param name="dragPoint">The drag point.</param>
        /// <returns>Is it allowed to drag?</returns>
        public bool CanDrag(Point dragPoint)
        {
            if (!AllowDragDrop)
            {
                return false;
            }

            MapTooltipItemView mapTooltipItemView = this.GetMapTooltipItemView(dragPoint);

            if (mapTooltipItemView != null && mapTooltipItemView.Item is DomainEntity)
            {
                // One entity can map to several map items. A drag is allowed only when there is at
                // least one map item and every one is non-null and draggable; a null or empty list
                // refuses the drag.
                List<MapItem> items = ParentMapView.GetMapItemsFromMappable(mapTooltipItemView.Item);  

                if (items != null && items.Any())
                {
                    return items.All(mapItem => mapItem != null && mapItem.CanDrag);
                }
                
                return false;
            }

            return false;
        }

        /// <summary>
        /// Can a drop occur on the specified drop point with the specified drop object.
        /// </summary>
        /// <param name="dropPoint">The drop point.</param>
        /// <param name="dropObject">The drop object.</param>
        /// <returns>Is it allowed to drop?</returns>
        public bool CanDrop(Point dropPoint, DropObject dropObject)
        {
            if (!AllowDragDrop)
            {
                return false;
            }

            // Raised on every drop probe while drag-drop is allowed, before any hit test, so
            // hovering anywhere over the tooltip asks the owner to keep it open.
            if (KeepOpen != null)
            {
                KeepOpen.Invoke();
            }

            MapTooltipItemView mapTooltipItemView = this.GetMapTooltipItemView(dropPoint);

            if (mapTooltipItemView == null)
            {
                return false;
            }

            if (!(mapTooltipItemView.Item is DomainEntity))
            {
                return false;
            }

            // dropObject carries the hovered target into the entity-type check.
            dropObject.ObjectDroppedOn = mapTooltipItemView.Item;
            bool canDrop = EntityActionsHelper.DropAllowedByEntityType(mapTooltipItemView.Item.GetType(), dropObject);

            // Scroll only works with the relative point
            Point relativePoint = ScreenPointHelper.GetRelativePoint(dropPoint, this, this.MapTooltipScrollView);
            this._scrollHelper.StartVerticalScrollingIfNeeded(relativePoint);


            // Only one item shows the drop border at a time. The previous item's border is cleared
            // as soon as a different item is hovered.
            if (_previousMapTooltipItemView != null && _previousMapTooltipItemView != mapTooltipItemView)
            {
                 _previousMapTooltipItemView.IsBorderVisible = false;
            }

            _previousMapTooltipItemView = mapTooltipItemView;

            // The border is hidden while auto-scrolling and shown otherwise. Either way, the
            // result is canDrop.
            if (_scrollHelper.IsScrolling)
            {
                mapTooltipItemView.IsBorderVisible = false;
                return canDrop;
            }

            mapTooltipItemView.IsBorderVisible = true;

            return canDrop;
        }

        /// <summary>
        /// Gets the drag item.
        /// </summary>
        /// <param name="dragPoint">The drag point.</param>
        /// <returns>Drag object.</returns>
        public DropObject GetDragItem(Point dragPoint)
        {
            DomainEntity draggingEntity = this.GetMapTooltipItemView(dragPoint).Item as DomainEntity;

            // Items that are not a DomainEntity produce no drag data.
            if (draggingEntity == null)
            {
                return null;
            }

            // The entity is wrapped in a list built for its runtime type, so DropData is an IList
            // even for a single entity.
            System.Collections.IList dragList = EntityActionsHelper.PutEntityInListByEntityType(draggingEntity.GetType(), draggingEntity);

            return new DropObject() { DropData = dragList };
        }

        /// <summary>
        /// Handle the drop.
        /// </summary>
        /// <param name="dropPoint">The drop point.</param>
        /// <param name="dropObject">The drop object.</param>
        public void HandleDrop(Point dropPoint, DropObject dropObject)
        {
            MapTooltipItemView mapTooltipItemView = this.GetMapTooltipItemView(dropPoint);

            if (mapTooltipItemView == null)
            {
                return;
            }

            DomainEntity targetEntity = mapTooltipItemView.Item as DomainEntity;
            dropObject.ObjectDroppedOn = targetEntity;

            // Only a Stop target sets DropPosition. For every other target, dropObject keeps the
            // DropPosition it already had.
            if (targetEntity is Stop)
            {
                dropObject.DropPosition = DropPosition.Stop;
            }

            // Dispatch is by the runtime type of the target entity.
            EntityActionsHelper.ExecuteDropByEntityType(targetEntity.GetType(), dropObject);
        }

        /// <summary>
        /// Notify that the drag exited the bounds of the specified drop target.
        /// </summary>
        public void DragExit()
        {
            // Leaving the view stops any auto-scroll and raises RequestClose, the counterpart of
            // the KeepOpen raised from CanDrop.
            _scrollHelper.StopScrolling();

            if (RequestClose != null)
            {
                RequestClose();
            }
        }

        /// <summary>
        /// Notify that the head item is hovering over the view.
        /// </summary>
        /// <param name="dropPoint">The drop point.</param>
        /// <param name="dropObject">The drop Object.</param>
        public void DragHover(Point dropPoint, DropObject dropObject)
        {
        }

        #endregion
    }
}
