using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Docking.VisualElements;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop
{
	/// <summary>
	///     Handles drag-and-drop events and routes
	///     them to the appropriate IDragDropView instances.
	///     Also shows a DragAdorner to reflect the
	///     appropriate drop actions.
	/// </summary>
	public class DragDropService
	{
		/// <summary>
		/// Pixels the cursor may drift on either axis before the hover timer restarts. From (100,
		/// 100), a move to (104, 100) keeps it running and (105, 100) restarts it.
		/// </summary>
		private static readonly int _hoverAreaWidth = 4;
		/// <summary>
		/// Milliseconds the cursor must stay inside the hover area before drop targets receive
		/// DragHover.
		/// </summary>
		private static readonly int _hoverTimeThreshold = 800;
		private bool _dragInProgress;
		private LowLevelInputTool _lowLevelInputTool;
		private System.Drawing.Point? _startDragPosition;
		private DropObject _dropObject;
		private IDragDropView _sourceView;
		private List<IDragDropView> _destinationViews;
		private System.Drawing.Point _hoverPosition;
		private DispatcherTimer _hoverTimer;
		private DragAdorner _dragAdorner;

		public DragDropService()
		{
			_destinationViews = new List<IDragDropView>();
			AllowLeftClick = true;
			AllowRightClick = true;

			// Bound to the application dispatcher so Tick runs on the UI thread.
			// Application.Current must exist when the service is constructed.
			_hoverTimer = new DispatcherTimer(DispatcherPriority.Normal, Application.Current.Dispatcher);
			_hoverTimer.Tick += HoverTimer_Tick;
			_hoverTimer.Interval = TimeSpan.FromMilliseconds(_hoverTimeThreshold);

			_lowLevelInputTool = new LowLevelInputTool();
			_lowLevelInputTool.ThrottleMouseMoveEvents = true;
			_lowLevelInputTool.MouseMove += MouseMoveHandler;
			_lowLevelInputTool.LeftButtonUp += ButtonUpHandler;
			_lowLevelInputTool.RightButtonUp += ButtonUpHandler;
			// Both buttons share these handlers. The Allow flags are checked only in CheckForDrag,
			// so any button still ends a drag in progress.
			_lowLevelInputTool.LeftButtonDown += ButtonDownHandler;
			_lowLevelInputTool.RightButtonDown += ButtonDownHandler;
			_lowLevelInputTool.KeyDown += KeyDownHandler;
		}

		/// <summary>
		///     Gets or sets whether the service will respond
		///     to mouse drag events with the left mouse button
		/// </summary>
		public bool AllowLeftClick
		{
			get;
			set;
		}

		/// <summary>
		///     Gets or sets whether the service will respond
		///     to mouse drag events with the right mouse button
		/// </summary>
		public bool AllowRightClick
		{
			get;
			set;
		}

		/// <summary>
		///     Starts the service capturing mouse and keyboard events
		/// </summary>
		public void Start()
		{
			_lowLevelInputTool.StartInputCapture();
		}

		/// <summary>
		///     Stops the service capturing mouse and keyboard events
		/// </summary>
		public void Stop()
		{
			_lowLevelInputTool.StopInputCapture();
		}


		#region Input Event Handlers

		/// <summary>
		///     Event handler for a hover timer (using a timer
		///     to avoid excessive screen refreshes).  Tells the
		///     potential drop targets to show the drop position.
		/// </summary>
		private void HoverTimer_Tick(object sender, EventArgs e)
		{
			// Stopping makes the timer one-shot. It fires again only after HandleDragging restarts
			// it.
			_hoverTimer.Stop();
			UpdateDestinationViews(_hoverPosition);

			foreach (var dest in _destinationViews)
			{
				Point pointOnDropView = GetPointOnView(dest, _hoverPosition);
				dest.DragHover(pointOnDropView, _dropObject);
			}
		}

		/// <summary>
		///     Event handler for mouse-move events.  Determines
		///     whether the mouse event is the start of a mouse drag event,
		///     and routes the drag events to appropriate panels.
		/// </summary>
		private void MouseMoveHandler(LowLevelInputTool.LowLevelMouseMoveEventArgs e)
		{
			// Handle canceling drag-and-drop when user no longer has a button held down.
			if (!e.LeftButtonPressed && !e.RightButtonPressed)
			{
				// No button held means the release was missed. Ending also clears a pending start
				// position, so a later move cannot start a drag.
				if (_dragInProgress || _startDragPosition != null)
				{
					ThreadHelper.RunOnUI(DispatcherPriority.Background, EndDrag);
					return;
				}
			}

			if (_dragInProgress)
				HandleDragging(e.PointOnScreen);
			else
				CheckForDrag(e.PointOnScreen);
		}

		/// <summary>
		///     Event handler for releasing a mouse button during
		///     a drag-and-drop event.  Ends the drag operation.
		/// </summary>
		private void ButtonUpHandler(LowLevelInputTool.LowLevelMouseEventArgs e)
		{
			if (_dragInProgress)
			{
				UpdateDestinationViews(e.PointOnScreen);
				foreach (var dest in _destinationViews)
				{
					Point pointOnDropView = GetPointOnView(dest, e.PointOnScreen);
					if (dest.CanDrop(pointOnDropView, _dropObject))
					{
						// End the drag prior to the actual drop
						var oldDropObject = _dropObject;
						// Copied because EndDrag nulls _dropObject and clears _destinationViews.
						// The target therefore gets HandleDrop after DragExit and after input is
						// unblocked.
						var oldDest = dest;

						EndDrag();
						oldDest.HandleDrop(pointOnDropView, oldDropObject);
						// Must return at once, because EndDrag cleared the list being enumerated.
						return;
					}
				}
			}

			// With no accepting target, or no drag at all, ending is queued on the UI thread at
			// Background priority.
			ThreadHelper.RunOnUI(DispatcherPriority.Background, EndDrag);
		}

		/// <summary>
		///     Event handler for pressing a mouse button.
		///     Ends a drag operation in progress, otherwise
		///     records a possible drag start position.
		/// </summary>
		private void ButtonDownHandler(LowLevelInputTool.LowLevelMouseEventArgs e)
		{
			// A second press during a drag cancels it without dropping.
			if (_dragInProgress)
			{
				EndDrag();
				return;
			}

			SetStartDragPosition(e.PointOnScreen);
		}

		private void SetStartDragPosition(System.Drawing.Point pointOnScreen)
		{
			// Determine if we should start the drag on a drag view
			var dragViews = GetDragDropViews(pointOnScreen, false);
			// Views are ordered innermost first, so the innermost view that accepts becomes the
			// source.
			foreach (var v in dragViews)
			{
				Point pointOnView = GetPointOnView(v, pointOnScreen);

				if (v.CanDrag(pointOnView))
				{
					_startDragPosition = pointOnScreen;
					_sourceView = v;
					return;
				}
			}

			// A press outside any draggable view clears the start position, but _sourceView keeps
			// its old value.
			_startDragPosition = null;
		}


		/// <summary>
		///     Event handler for key-down events.
		///     Ends a drag-drop operation if the user
		///     presses the escape key.
		/// </summary>
		private void KeyDownHandler(LowLevelInputTool.LowLevelKeyboardEventArgs e)
		{
			if (_dragInProgress)
				if (e.Key == Key.Escape)
					EndDrag();
		}

		#endregion // Input Event Handlers


		#region Private Helpers

		/// <summary>
		///     Called when the user has started a drag event
		///     but the user has not yet released the mouse button.
		///     Updates the drag drop service with the current position,
		///     tells one or more drop targets to show positional
		///     information regarding the drop target, and gives the user
		///     feedback about whether the drop is valid.
		/// </summary>
		private void HandleDragging(System.Drawing.Point screenPoint)
		{
			// Get drop targets from the point
			// Tell drop targets to drag-exit any that are not new
			UpdateDestinationViews(screenPoint);

			// Show whether the drop would be valid or not
			if (_destinationViews.Count == 0)
			{
				// Returning here skips the hover timer, so hovering over no target never fires
				// DragHover.
				_dragAdorner.ViewModel.IsValidDropArea = false;
				return;
			}
			else
			{
				bool validDrop = false;

				foreach (var dest in _destinationViews)
				{
					Point pointOnDropView = GetPointOnView(dest, screenPoint);
					if (dest.CanDrop(pointOnDropView, _dropObject))
					{
						validDrop = true;
						break;
					}
				}

				_dragAdorner.ViewModel.IsValidDropArea = validDrop;
			}

			// Start or re-start the hover timer
			// when the mouse position has moved beyond
			// a small specified area.
			bool xChanged = Math.Abs(_hoverPosition.X - screenPoint.X) > _hoverAreaWidth;
			bool yChanged = Math.Abs(_hoverPosition.Y - screenPoint.Y) > _hoverAreaWidth;

			if (xChanged || yChanged)
			{
				// Stop then Start restarts the full interval from this position.
				_hoverTimer.Stop();
				_hoverTimer.Start();
				_hoverPosition = screenPoint;
			}
		}

		/// <summary>
		///     Called when the user is dragging the mouse
		///     but has not yet released the mouse button.
		///     Determines if the drag position is enough
		///     to initiate the drag-and-drop process and,
		///     if so, starts the process and informs the source
		///     view that the drag process has started.
		/// </summary>
		private void CheckForDrag(System.Drawing.Point pointOnScreen)
		{
			// Uses the live button state filtered by the Allow flags, not the button that was
			// pressed.
			var clickedLeft = LowLevelInputTool.IsLeftMouseButtonDown() && AllowLeftClick;
			var clickedRight = LowLevelInputTool.IsRightMouseButtonDown() && AllowRightClick;
			if ((clickedLeft || clickedRight) && _startDragPosition != null)
			{
				// Make sure that the drag has moved beyond the
				// allowable threshold
				bool xChanged = Math.Abs(pointOnScreen.X - _startDragPosition.Value.X) > SystemParameters.MinimumHorizontalDragDistance;
				bool yChanged = Math.Abs(pointOnScreen.Y - _startDragPosition.Value.Y) > SystemParameters.MinimumVerticalDragDistance;
				if (xChanged || yChanged)
				{
					UIElement ui = GetUIElement(_sourceView);

					// Check if the view is visible as of now
					if ((ui == null) || !ui.IsVisible)
						return;

					// Check if the view wants to start anything as of now
					Point startPointOnView = GetPointOnView(_sourceView, _startDragPosition.Value);
					// CanDrag is asked again at the original press point, since the view's state
					// may have changed since the press.
					if (_sourceView.CanDrag(startPointOnView))
					{
						_dropObject = _sourceView.GetDragItem(startPointOnView);

						if (_dropObject != null)
						{
							_dragInProgress = true;
							// Later moves go to HandleDragging instead of CheckForDrag.
							_startDragPosition = null;

							// Left wins when both buttons are pressed.
							if (Mouse.LeftButton == MouseButtonState.Pressed)
								_dropObject.DragDropType = DragDropType.LeftClick;
							else
								_dropObject.DragDropType = DragDropType.RightClick;

							_dragAdorner = new DragAdorner();
							_dragAdorner.ViewModel.Populate(_dropObject);

                            _dragAdorner.Show();
							// Input stays blocked until EndDrag, so every path that sets
							// _dragInProgress must end in EndDrag.
							LowLevelInputTool.BlockMouseEvents();
							LowLevelInputTool.BlockKeyboardEvents();
						}
					}
				}
			}
		}

		/// <summary>
		///     Gets all the available drag-and-drop views at a
		///     specified screen point
		/// </summary>
		/// <param name="screenPoint">The screen point to evaluate.</param>
		/// <param name="dropTargets">Indicates if we are getting drop targets (tabs)</param>
		/// <returns>A list of views in a Z order (e.g. combo drop down after grid)</returns>
		private List<IDragDropView> GetDragDropViews(System.Drawing.Point screenPoint, bool dropTargets)
		{
			List<IDragDropView> views = new List<IDragDropView>();

			// Must be within a valid visual (window)
			Visual visual = LowLevelWindowTool.GetWindowFromPoint(screenPoint);
			// Only windows on this application's UI dispatcher count. Any other window yields an
			// empty list.
			if (visual == null || visual.Dispatcher != Application.Current.Dispatcher)
				return views;

			// Convert point to window
			Point pointOnWindow = visual.PointFromScreen(new Point(screenPoint.X, screenPoint.Y));

			// Get the innermost/topmost drag-drop view
			IDragDropView innerView = VisualTreeTool.HitTest<IDragDropView>(visual, pointOnWindow);
			// The result lists the innermost view first, then its drag-drop ancestors.
			if (innerView != null)
			{
				// Get the outer drag-drop views
				views.AddRange(VisualTreeTool.GetAllParents<IDragDropView>(innerView as DependencyObject));

				// Put the inner one at the front of the list
				views.Insert(0, innerView);
			}
			else if (dropTargets)
			{
				// Check the hit test with the tab
				TabbedPaneItem tab = VisualTreeTool.HitTest<TabbedPaneItem>(visual, pointOnWindow);
				if (tab != null)
				{
					LayoutPanel layoutPanel = tab.Content as LayoutPanel;
					IDragDropView dropView = null;

					if (layoutPanel.Content is IDragDropView)
					{
						dropView = layoutPanel.Content as IDragDropView;
					}
					else
					{
						dropView = VisualTreeTool.FindVisualChild<IDragDropView>((DependencyObject)layoutPanel.Content);
					}

					if (dropView != null)
                        {
						// The proxy lets GetUIElement map coordinates onto the tab header, not
						// onto the hidden panel content.
						LayoutGroupTabProxyView proxyTabView = new LayoutGroupTabProxyView(tab, dropView);
						views.Add(proxyTabView);
					}
						
				}
			}

			return views;
		}

		/// <summary>
		///     Determines which destination views need to be evaluated and updated
		///     before a drop action, based on the current screen position.  Checks
		///     for any new destinations and tells the old destinations to dragExit.
		/// </summary>
		/// <param name="screenPoint">The current screen position</param>
		private void UpdateDestinationViews(System.Drawing.Point screenPoint)
		{
			// Get drop targets from the point
			List<IDragDropView> dropViews = GetDragDropViews(screenPoint, true);

			// Tell drop targets to drag-exit any that are not new
			foreach (var v in _destinationViews.Where(v => !dropViews.Contains(v)))
			{
				// Views still under the cursor get no DragExit.
				v.DragExit();
			}

			// _destinationViews may be empty here.
			_destinationViews = dropViews;
		}


		/// <summary>
		/// The view must be a UIElement or a LayoutGroupTabProxyView, otherwise element is null.
		/// </summary>
		private Point GetPointOnView(IDragDropView view, System.Drawing.Point screenPoint)
		{
			// Convert the point on screen to a point
			// on the drag-drop view
			UIElement element = GetUIElement(view);

			Point pointOnScreen = new Point(screenPoint.X, screenPoint.Y);
			Point pointOnElement = element.PointFromScreen(pointOnScreen);

			return pointOnElement;
		}

		private UIElement GetUIElement(IDragDropView view)
		{
			if (view is UIElement)
				return view as UIElement;
			else if (view is LayoutGroupTabProxyView)
				return (view as LayoutGroupTabProxyView).OwnerLayoutPanelTab;

			return null;
		}

		/// <summary>
		/// This may run when no drag is in progress, including when queued from the move and
		/// button-up handlers.
		/// </summary>
		private void EndDrag()
		{
			// Reset data so drag-and-drop is not considered in progress
			_dragInProgress = false;

			// Tell all drop views to drag-exit
			foreach (var dest in _destinationViews)
			{
				// DragExit is sent before the list is cleared, so every notified target gets
				// exactly one exit here.
				dest.DragExit();
			}

			if (_dragAdorner != null)
			{
				_dragAdorner.Hide();
				_dragAdorner = null;
			}

			_startDragPosition = null;
			_dropObject = null;
			_destinationViews.Clear();
			_sourceView = null;

			_hoverTimer.Stop();

			// Give up the mouse and keyboard events
			LowLevelInputTool.UnblockMouseEvents();
			LowLevelInputTool.UnblockKeyboardEvents();
		}

		#endregion // Private Helpers
	}
}
