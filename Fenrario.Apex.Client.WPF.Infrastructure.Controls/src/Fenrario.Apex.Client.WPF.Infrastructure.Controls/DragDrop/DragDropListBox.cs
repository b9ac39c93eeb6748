using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
	///<summary>
	/// A List Box control that supports drag and drop
	///</summary>
	public class DragDropListBox : ListBox, IWeakEventListener
	{
		public static readonly DependencyProperty ShowDropIndicatorProperty = DependencyProperty.Register(
			"ShowDropIndicator", typeof (bool), typeof (DragDropListBox),
			new UIPropertyMetadata(true));

		public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
			"ViewModel", typeof (IDragDropListViewModel), typeof (DragDropListBox), new UIPropertyMetadata(null));
		/// <summary>
		/// True when the mouse went down on an item that was already selected. The multi-selection
		/// is then kept until mouse up, so several items can be dragged together.
		/// </summary>
		private bool singleClickHandled;
		private bool itemSelected;

		/// <summary>
		/// Last selection snapshot, in list order, used to restore it after a click on a selected
		/// item.
		/// </summary>
		private ObservableCollection<object> selectedItems = new ObservableCollection<object>();
		/// <summary>
		/// Pointer distance in device-independent pixels from the top of the list within which a
		/// drop goes before the first item.
		/// </summary>
		private readonly double _dropThreshold = 5;

		private AutoScrollHelper _autoScrollHelper;

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public DragDropListBox()
		{			
			DragLeave += ListBox_DragLeave;
			DragOver += ListBox_HandleDrag;
			DragEnter += ListBox_HandleDrag;
			Drop += ListBox_Drop;
			MouseMove += ListBox_MouseMove;
			MouseLeftButtonUp += ListBox_MouseLeftButtonUp;
			PreviewMouseLeftButtonDown += ListBox_PreviewMouseLeftButtonDown;
			SelectionChanged += ListBox_SelectionChanged;

			AllowDrop = true;
			HorizontalContentAlignment = HorizontalAlignment.Stretch;
			SelectionMode = SelectionMode.Extended;

			KeyboardNavigation.SetControlTabNavigation(
				this, KeyboardNavigationMode.Once);
			ScrollViewer.SetVerticalScrollBarVisibility(
				this, ScrollBarVisibility.Auto);

			_autoScrollHelper = new AutoScrollHelper(this);
			_autoScrollHelper.ScrollHotspotHeight = 10;
		}

		///<summary>
		/// Flag to control whether the "drop line" indicator should be visible or not
		///</summary>
		public bool ShowDropIndicator
		{
			get { return (bool)GetValue(ShowDropIndicatorProperty); }
			set { SetValue(ShowDropIndicatorProperty, value); }
		}

		/// <summary>
		/// Must be set before visual is shown.  The viewmodel defines how drag and drop operations
		/// are controlled
		/// </summary>
		public IDragDropListViewModel ViewModel
		{
			get { return (IDragDropListViewModel)GetValue(ViewModelProperty); }

			set
			{
				SetValue(ViewModelProperty, value);
				// value must not be null, because its SelectedItems is used here. Changes to that
				// collection are mirrored into the list box through ReceiveWeakEvent.
				CollectionChangedEventManager.AddListener(value.SelectedItems, this);
			}
		}

		/// <summary> 
		/// This control also registers the DragDropListBoxItem as the default Style for 
		/// each item as well, so you only need to reference it and it will do the Right Thing. 
		/// </summary> 
		protected override DependencyObject GetContainerForItemOverride()
		{			
			return new DragDropListBoxItem();
		}

		/// <summary>
		/// Indicates whether the item being dragged is allowed to be dropped
		/// in the area beneath the items in the list.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <returns></returns>
		private bool CanAcceptDrop(ListBox sender, DragEventArgs e)
		{
			// Marked handled whether or not the drop is accepted.
			e.Handled = true;
			// Find the drop object
			DropObject dropObject = GetDropObject(e);
			if (dropObject != null && ViewModel.DropAllowed(dropObject))
			{
				// Both branches accept. The indicator is drawn only when the drop target is not
				// the list's own view model, i.e. an item.
				if (dropObject.DestinationFrameworkElement.DataContext != ViewModel && ShowDropIndicator)
				{
					// Show drop indicator on high item, low item, or top item only if ShowDropIndicator is true
					DropIndicatorTool.ShowDoubleLineDropIndicator(dropObject.DropPosition, dropObject.DestinationFrameworkElement);
					return true;
				}
				else
				{
					return true;
				}
			}
			else
			{
				DropIndicatorTool.ClearDragDropIndicator();
				// No effect makes the pointer show that a drop is not possible here.
				e.Effects = DragDropEffects.None;
				return false;
			}
		}

		/// <summary>
		/// Returns a valid DropObject, depending on the position of the item the object is being
		/// dropped on, or hovering over in the case of DragOver, DragEnter events.
		/// </summary>
		/// <param name="e"></param>
		/// <returns></returns>
		private DropObject GetDropObject(DragEventArgs e)
		{			
			// Get Source FrameworkElement of the ListBoxItem being dragged
			var destination = (e.OriginalSource as FrameworkElement);
			if (destination == null)
			{
				DropIndicatorTool.ClearDragDropIndicator();
				return null;
			}
			
			// Only the first format offered is read, so the drag data must offer at least one
			// format.
			var dragInfo = e.Data.GetFormats(true);
			var d = e.Data.GetData(dragInfo[0], true);
			// Get the drop position based on whether the cursor position is in the top or bottom half of the visual object
			var dropPosition = e.GetPosition(destination).Y >= destination.ActualHeight / 2 ? DropPosition.Bottom : DropPosition.Top;
			
			// Get Data context of the dropped on visual object and verify it is an IDropViewModel
			if (destination.DataContext is IDropViewModel && e.Source is ListBox)
			{
				var d2 = e.Source as ListBox;
				if (d2.Items.Count > 0)
				{
					if(e.GetPosition(destination).Y < _dropThreshold)
					{
						destination =
							(FrameworkElement) d2.ItemContainerGenerator.ContainerFromIndex(0);
						dropPosition = DropPosition.Top;
					}
					else
					{
						bool foundPositonInChildItem = false;
						for (int i = 0; i < d2.Items.Count; i++)
						{
							var itemCandidate =
								d2.ItemContainerGenerator.ContainerFromIndex(i) as FrameworkElement;
							// Containers for items not currently generated are null and skipped.
							if (itemCandidate == null)
							{
								continue;
							}

							double candidateY = e.GetPosition(itemCandidate).Y;

							// Y exactly 0 is excluded, so a point on a shared edge belongs to the
							// item above, as its bottom.
							if (candidateY > 0 && candidateY <= itemCandidate.ActualHeight)
							{
								destination = itemCandidate;
								dropPosition = e.GetPosition(destination).Y >= destination.ActualHeight/2
								                              	? DropPosition.Bottom
								                              	: DropPosition.Top;
								foundPositonInChildItem = true;
								break;
							}
						}
						if (!foundPositonInChildItem)
						{
							destination = (FrameworkElement) d2.ItemContainerGenerator.ContainerFromIndex(d2.Items.Count - 1);
							dropPosition = DropPosition.Bottom;
						}
					}
				}
			}
			// A drop on any element inside an item targets the whole ListBoxItem and its data.
			var dropOnListBoxItem = VisualTreeTool.FindVisualParent<ListBoxItem>(destination);
			var dropObject = new DropObject
				{
					DropData = d,
					DropPosition = dropPosition,
					DestinationContainer = ItemsSource
				};
			if (dropOnListBoxItem != null)
			{
				dropObject.DestinationFrameworkElement = dropOnListBoxItem;
				dropObject.ObjectDroppedOn = dropOnListBoxItem.DataContext;
			}
			else
			{
				dropObject.DestinationFrameworkElement = destination;
				dropObject.ObjectDroppedOn = destination.DataContext;
			}
			return dropObject;
		}


		private void RemoveSelectionChangedHandlersListeners()
		{
			SelectionChanged -= ListBox_SelectionChanged;
			CollectionChangedEventManager.RemoveListener(ViewModel.SelectedItems, this);
		}

		private void AddSelectionChangedHandlersListeners()
		{
			SelectionChanged += ListBox_SelectionChanged;
			CollectionChangedEventManager.AddListener(ViewModel.SelectedItems, this);
		}
		#region Event Handlers

		private void ListBox_HandleDrag(object sender, DragEventArgs e)
		{
			// The result is not needed here; the call sets Effects and the indicator as it goes.
			CanAcceptDrop(sender as ListBox, e);

			var pos = e.GetPosition(sender as IInputElement);
			_autoScrollHelper.StartVerticalScrollingIfNeeded(pos);

			if (_autoScrollHelper.IsScrolling)
			{
				// The drop indicator is hidden while the list scrolls, as its position would go
				// stale.
				DropIndicatorTool.ClearDragDropIndicator();
			}
		}

		private void ListBox_DragLeave(object sender, DragEventArgs e)
		{
			DropIndicatorTool.ClearDragDropIndicator();
			_autoScrollHelper.StopScrolling();
		}

		private void ListBox_Drop(object sender, DragEventArgs e)
		{
			if (CanAcceptDrop(sender as ListBox, e))
			{
				// Get Drop Object
				DropObject dropObject = GetDropObject(e);
				ViewModel.ExecuteDrop(dropObject);
			}
			DropIndicatorTool.ClearDragDropIndicator();
			_autoScrollHelper.StopScrolling();
		}

		private void ListBox_MouseMove(object sender, MouseEventArgs e)
		{
			// Make sure we cannot drag while dragging is not allowed.
			if (e.LeftButton == MouseButtonState.Pressed && itemSelected)
			{
				// Find the ListBox that was the sender.

				var listBox = (ListBox)sender;
				var result = listBox.InputHitTest(e.GetPosition(listBox));
				if (result != null)
				{
					var element = result is FrameworkElement ? (result as FrameworkElement).DataContext : null;

					// Make sure we only drag when we click on an item and we have at
					// least one item selected.
					if (result is FrameworkElement && listBox.Items.Contains(element) && listBox.SelectedItems.Count > 0)
					{
						// Collects the selection in list order, not the order in which items were
						// selected.
						var v = new ObservableCollection<object>();
						
						foreach (var item in listBox.Items)
						{
							if (listBox.SelectedItems.Contains(item))
							{
								v.Add(item);
							}
						}
						
						DragDrop.DoDragDrop(listBox,
											v, DragDropEffects.Move);
					}
				}
			}
		}

		/// <summary>
		/// Records what was pressed, for the drag check in MouseMove and the selection handling in
		/// SelectionChanged and MouseLeftButtonUp.
		/// </summary>
		private void ListBox_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			var listBox = sender as ListBox;
			var result = listBox.InputHitTest(e.GetPosition(listBox));
			if (result is FrameworkElement)
			{
				var element = (result as FrameworkElement).DataContext;

				if (listBox.SelectedItems.Contains(element))
				{
					singleClickHandled = true;
				}
				else
				{
					singleClickHandled = false;
				}
				if (listBox.Items.Contains(element))
				{
					itemSelected = true;
				}
				else
				{
					itemSelected = false;
				}
			}

		}

		private void ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			var listBox = (ListBox)sender;

			// Detached while syncing. Changing listBox.SelectedItems would raise SelectionChanged
			// again, and changing ViewModel.SelectedItems would call ReceiveWeakEvent.
			RemoveSelectionChangedHandlersListeners();
			// A press on an already selected item without Shift restores the stored
			// multi-selection, so a drag can start with all of it.
			if (singleClickHandled && !Keyboard.IsKeyDown(Key.LeftShift) &&  !Keyboard.IsKeyDown(Key.RightShift))
			{
				foreach(var x in selectedItems)
				{
					listBox.SelectedItems.Add(x);
				}
			}
			else
			{
				selectedItems.Clear();
				foreach (var item in listBox.Items)
				{
					if (listBox.SelectedItems.Contains(item))
					{
						selectedItems.Add(item);
					}
				}
			}
			// The view model's list is rebuilt from the snapshot. It stays empty if the event
			// reports no added or removed items.
			ViewModel.SelectedItems.Clear();

			if (e.AddedItems.Count > 0 || e.RemovedItems.Count > 0)
			{
				foreach(var x in selectedItems)
				{
					ViewModel.SelectedItems.Add(x);
				}
			}
			AddSelectionChangedHandlersListeners();
		}

		private void ListBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			// Mouse up with no drag after pressing a selected item: the selection shrinks to the
			// clicked item.
			if (singleClickHandled  && !Keyboard.IsKeyDown(Key.LeftShift) && !Keyboard.IsKeyDown(Key.RightShift))
			{
				singleClickHandled = false;
				var listBox = sender as ListBox;
				var result = listBox.InputHitTest(e.GetPosition(listBox));
				if (result is FrameworkElement)
				{
					listBox.SelectedItems.Clear();
					var element = (result as FrameworkElement).DataContext;

					listBox.SelectedItems.Add(element);
				}
			}
			// Always reset, so the next press starts fresh.
			singleClickHandled = false;
		}
		#endregion

		#region IWeakEventListener Members

		///<summary>
		/// Don't invoke.  For internal use
		///</summary>
		public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
		{
			// Copies the view model's selection into the list box. Handlers are detached so the
			// copy does not echo back, and ToList gives a snapshot to iterate.
			RemoveSelectionChangedHandlersListeners();
			SelectedItems.Clear();
			foreach (var item in ViewModel.SelectedItems.ToList())
			{
				SelectedItems.Add(item);
			}
			bool result = true;
			AddSelectionChangedHandlersListeners();
			return result;
		}

		#endregion
	}
}
