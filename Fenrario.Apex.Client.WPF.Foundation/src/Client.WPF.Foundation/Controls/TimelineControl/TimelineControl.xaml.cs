/*
 * A WPF user control that stacks three layers in one single-cell grid: a grid holding the event
 * layers, a tick-mark axis bound to the time range and display time zone, and a white status band
 * shown while loading. Callers add TimelineEventsLayer objects to EventsLayers; each added layer
 * gets this control as its parent and has its loading notifier hooked, so the control's IsLoading
 * is true while any layer is loading. Changing the time range or display time zone after load
 * redraws every layer. Mouse movement drives a hover timer that, after a pause, hit-tests the
 * layers from last to first and shows one combined tooltip.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

using Fenrario.Base.TimeZone;

namespace Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl
{
	public class TimelineControl : UserControl
	{
		/// <summary>
		/// Returns the live collection; adding a TimelineEventsLayer here is what gives it this
		/// control as parent, inserts it into the layer grid and counts it toward IsLoading.
		/// </summary>
		public ObservableCollection<TimelineEventsLayer> EventsLayers { get { return _eventLayers; } }
		private readonly System.Windows.Controls.Panel _tickMarkLayer;
		private readonly System.Windows.Controls.Panel _statusLayer;
		private readonly System.Windows.Controls.Grid _eventLayersContainer;
		private readonly ObservableCollectionEx<TimelineEventsLayer> _eventLayers;
		private readonly ToolTip _toolTipPopup;
		/// <summary>
		/// Position where the hover timer was last restarted; it starts at (0,0), is compared with
		/// each mouse move and is the point used for the tooltip when the timer fires.
		/// </summary>
		private Point _hoverPosition;
		private readonly DispatcherTimer _hoverTimer;

		// Minimum mouse movement required before starting a new hover
		// e.g. NOT starting a new hover if that quickly we will just close the first one before it opens up
		private const int _hoverAreaWidth = 4;

		// Time before a hover goes into effect. We want to wait a bit to show a hover to allow for a smoother user experience
		private const int _hoverThreshold = 400;

		public TimelineControl()
		{
			_eventLayersContainer = new System.Windows.Controls.Grid();
			_eventLayersContainer.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
			_eventLayersContainer.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			// The handler is attached before any layer can be added, so every added layer gets its
			// parent, its loading hook and its place in the grid.
			_eventLayers = new ObservableCollectionEx<TimelineEventsLayer>();
			_eventLayers.CollectionChanged += OnEventsLayersCollectionChanged;

			// Make a main layer that houses the tick mark lines
			_tickMarkLayer = new TimelineTickMarkLayer(this);
			// Through BooleanToVisibilityConverter the status layer is Visible while IsLoading is
			// true and Collapsed while it is false.
			_statusLayer = new TimelineStatusLayer();
			_statusLayer.SetBinding(VisibilityProperty, new Binding
			{
				Source = this,
				Path = new PropertyPath("IsLoading"),
				Converter = new BooleanToVisibilityConverter(),
				Mode = BindingMode.OneWay
			});
			_statusLayer.SetBinding(TimelineStatusLayer.StatusTextProperty, new Binding
			{
				Source = this,
				Path = new PropertyPath("LoadingStatusText"),
				Mode = BindingMode.OneWay
			});
			// Set after the binding above so the status layer shows this resource text from the
			// start; callers can replace it through LoadingStatusText.
			LoadingStatusText = global::Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl.Resources.TimelineControl.LoadingStatusMessage;

			// Make a final "main" layer that acts as the base for everything, plus houses tick mark lines and all the events layers
			var mainLayersContainer = new System.Windows.Controls.Grid();
			mainLayersContainer.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
			mainLayersContainer.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			// Children added later are drawn on top, so tick marks appear over the events and the
			// white status layer, when visible, covers both.
			mainLayersContainer.Children.Add(_eventLayersContainer);
			mainLayersContainer.Children.Add(_tickMarkLayer);
			mainLayersContainer.Children.Add(_statusLayer);
			Content = mainLayersContainer;

			// Configure and hook up the hover management
			_hoverTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(_hoverThreshold) };
			_hoverTimer.Tick += OnHoverTimerTick;

			// Setup the mouse move garbage below...
			_toolTipPopup = new ToolTip();
			// Moving the mouse restarts the hover delay, while a click or leaving the control
			// cancels it and closes any open tooltip.
			MouseMove += MouseMoveHandler;
			MouseDown += MouseDownHandler;
			MouseLeave += MouseLeaveHandler;
		}

		#region Dependency props

		/// <summary>
		/// Both defaults read DateTime.Today once, when the type's static fields are initialized,
		/// giving a one-day range from that midnight to the next that does not follow the current
		/// date later.
		/// </summary>
		public static readonly DependencyProperty TimeRangeStartProperty =
			DependencyProperty.Register("TimeRangeStart", typeof(DateTime),
				typeof(TimelineControl),
				new UIPropertyMetadata(DateTime.Today, OnTimeRangeStartPropertyChanged));

		public static readonly DependencyProperty TimeRangeEndProperty =
			DependencyProperty.Register("TimeRangeEnd", typeof(DateTime),
				typeof(TimelineControl),
				new UIPropertyMetadata(DateTime.Today.AddDays(1.0), OnTimeRangeEndPropertyChanged));

		public DateTime TimeRangeStart
		{
			get { return (DateTime)GetValue(TimeRangeStartProperty); }
			set { SetValue(TimeRangeStartProperty, value); }
		}

		public DateTime TimeRangeEnd
		{
			get { return (DateTime)GetValue(TimeRangeEndProperty); }
			set { SetValue(TimeRangeEndProperty, value); }
		}

		public static readonly DependencyProperty LoadingStatusTextProperty =
			DependencyProperty.Register("LoadingStatusText", typeof(string),
				typeof(TimelineControl), new PropertyMetadata(null));

		public string LoadingStatusText
		{
			get { return (string)GetValue(LoadingStatusTextProperty); }
			set { SetValue(LoadingStatusTextProperty, value); }
		}

		public static readonly DependencyProperty IsLoadingProperty =
			DependencyProperty.Register("IsLoading", typeof(bool),
				typeof(TimelineControl), new PropertyMetadata(false));

		public bool IsLoading
		{
			get { return (bool)GetValue(IsLoadingProperty); }
			set { SetValue(IsLoadingProperty, value); }
		}

		/// <summary>
		/// Passed to each style's GetToolTipText and bound to the tick-mark layer; the default is
		/// UTC.
		/// </summary>
		public static readonly DependencyProperty DisplayTimeZoneProperty =
	DependencyProperty.Register("DisplayTimeZone", typeof(WorldTimeZone),
		typeof(TimelineControl),
		new UIPropertyMetadata(WorldTimeZone.UTC, OnDisplayTimeZonePropertyChanged));

		public WorldTimeZone DisplayTimeZone
		{
			get { return (WorldTimeZone)GetValue(DisplayTimeZoneProperty); }
			set { SetValue(DisplayTimeZoneProperty, value); }
		}

		#endregion

		/// <summary>
		/// Before the control is loaded nothing is redrawn here; the layers read TimeRangeStart and
		/// TimeRangeEnd from this control each time they are arranged.
		/// </summary>
		private static void OnTimeRangeEndPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var aTimelineControl = d as TimelineControl;
			if (aTimelineControl != null && aTimelineControl.IsLoaded)
			{
				aTimelineControl.Invalidate();
			}
		}
		
		private static void OnTimeRangeStartPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var aTimelineControl = d as TimelineControl;
			if (aTimelineControl != null && aTimelineControl.IsLoaded)
			{
				aTimelineControl.Invalidate();
			}
		}

		/// <summary>
		/// For an Add, each new layer gets this control as its parent, which its arrange step
		/// needs, and has its loading notifier hooked; it is inserted at the matching index so grid
		/// order, and with it drawing order, follows collection order. Example: adding two layers
		/// at NewStartingIndex 1 inserts them at 1 and 2.
		/// </summary>
		private void OnEventsLayersCollectionChanged(object sender, NotifyCollectionChangedEventArgs eventArgs)
		{
			if (eventArgs.Action == NotifyCollectionChangedAction.Add)
			{
				int insertionPosOffset = eventArgs.NewStartingIndex;
				foreach (var rawLayer in eventArgs.NewItems)
				{
					var layer = rawLayer as TimelineEventsLayer;
					layer.ParentTimelineControl = this;
					layer.LoadingStateChangedNotifier.ValueChanged += LayerLoadingStateChanged;
					_eventLayersContainer.Children.Insert(insertionPosOffset++, layer);
				}
			}

			// Force arranging to occur (as this collection typically changes at runtime
			// after the initial configuration)
			InvalidateArrange();
		}

		/// <summary>
		/// Same load check as the range handlers; the tick-mark layer also receives the new zone
		/// through its binding.
		/// </summary>
		private static void OnDisplayTimeZonePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var aTimelineControl = d as TimelineControl;
			if (aTimelineControl != null && aTimelineControl.IsLoaded)
			{
				aTimelineControl.Invalidate();
			}
		}

		private void LayerLoadingStateChanged(object sender, EventArgs eventArgs)
		{
			// True while at least one layer reports IsLoading; with no layers, or once all are
			// done, it is false and the status layer collapses.
			IsLoading = EventsLayers.Any(layer => layer.IsLoading);
		}

		private void Invalidate()
		{
			// Cause each of our layers to be redrawn
			// so that they can rearrange themselves
			// as if for the first time (since our ranges have changed)
			_tickMarkLayer.InvalidateVisual();
			_statusLayer.InvalidateVisual();
			foreach (var layer in EventsLayers)
			{
				layer.InvalidateVisual();
			}
		}

		/// <summary>
		/// Collects the tooltip text of the event under the point in every layer, front-most layer
		/// first, one per line; a layer with no hit or whose style returns null adds nothing.
		/// Example: layers A then B both hit with texts a and b give b, a newline, then a. If no
		/// text results, any open tooltip is closed.
		/// </summary>
		private void DisplayToolTip(Point point)
		{
			var toolTipText = string.Empty;

			// Start from the front-most layer and work backwards (kinda like Z-Order)
			foreach (var layer in EventsLayers.Reverse())
			{
				var timelineEvent = layer.TimelineEventHitTest(point);
				if (timelineEvent != null)
				{
					var layerText = timelineEvent.EventStyle.GetToolTipText(timelineEvent, DisplayTimeZone);
					if (layerText != null)
					{
						if (toolTipText.Length > 0)
						{
							toolTipText += Environment.NewLine;
						}
						toolTipText += layerText;
					}
				}
			}

			if (toolTipText.Length > 0)
			{
				_toolTipPopup.Content = toolTipText;
				_toolTipPopup.IsOpen = true;
			}
			else
			{
				_toolTipPopup.IsOpen = false;
			}
		}

		#region Mouse management and hover code

		private void MouseMoveHandler(object sender, MouseEventArgs e)
		{
			// Moves are ignored unless the pointer is over this control.
			if (!IsMouseOver) return;

			// Reset the tool tip if the mouse position has moved more than a certain distance
			var currentPos = e.GetPosition(this);
			var deltaX = Math.Abs(_hoverPosition.X - currentPos.X);
			var deltaY = Math.Abs(_hoverPosition.Y - currentPos.Y);
			// Only a move of more than 4 DIPs on either axis from the stored position counts: from
			// (100,100), a move to (103,104) is ignored while one to (105,100) restarts the hover.
			var moved = (deltaX > _hoverAreaWidth) || (deltaY > _hoverAreaWidth);
			if (!moved)
				return;

			// Close the existing popup, kill the hover timer,
			// and start it back up again with a new position
			_toolTipPopup.IsOpen = false;
			// Stop followed by Start restarts the 400 ms interval from zero, so the tooltip
			// appears only after the pointer rests.
			_hoverTimer.Stop();
			_hoverTimer.Start();
			_hoverPosition = currentPos;
		}

		private void MouseLeaveHandler(object sender, MouseEventArgs e)
		{
			_hoverTimer.Stop();
			_toolTipPopup.IsOpen = false;
		}

		private void MouseDownHandler(object sender, MouseButtonEventArgs e)
		{
			_hoverTimer.Stop();
			_toolTipPopup.IsOpen = false;
		}

		private void OnHoverTimerTick(object sender, EventArgs e)
		{
			// Stopping here makes each restart yield a single tick, so the tooltip is not rebuilt
			// every 400 ms while the pointer rests.
			_hoverTimer.Stop();

			// Validate that the timeline surface is still visible
			if (!IsVisible)
				return;

			// Uses the position stored when the timer was restarted, which can differ from the
			// current pointer by up to 4 DIPs on each axis.
			DisplayToolTip(_hoverPosition);
		}

		#endregion

		#region Full-timeline-width status layer

		/// <summary>
		/// Full-size grid with a white background and one auto-width column holding a vertically
		/// centered, left-indented TextBlock bound to StatusText; TimelineControl binds this
		/// layer's visibility to IsLoading and its StatusText to LoadingStatusText.
		/// </summary>
		private class TimelineStatusLayer : System.Windows.Controls.Grid
		{
			public static readonly DependencyProperty StatusTextProperty =
				DependencyProperty.Register("StatusText", typeof(string), 
				typeof(TimelineStatusLayer), new PropertyMetadata(null));

			public string StatusText
			{
				get { return (string)GetValue(StatusTextProperty); }
				set { SetValue(StatusTextProperty, value); }
			}

			public TimelineStatusLayer()
			{
				RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
				ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

				var statusText = new TextBlock
				{
					Margin = new Thickness(10, 0, 0, 0),
					VerticalAlignment = VerticalAlignment.Center
				};
				statusText.SetBinding(TextBlock.TextProperty,
					new Binding
				{
					Source = this,
					Path = new PropertyPath("StatusText")
				});

				Children.Add(statusText);
				SetColumn(statusText, 0);
				SetRow(statusText, 0);
				Background = Brushes.White;
				// Starts with no text; the binding TimelineControl sets after construction
				// supplies the text.
				StatusText = null;
			}
		}
		
		#endregion
		#region Tick marks layer

		/// <summary>
		/// Axis control used for its dashed black tick marks with date and time labels turned off;
		/// its minimum time, maximum time and time zone follow the parent through bindings.
		/// </summary>
		private class TimelineTickMarkLayer: TimelineHorizontalAxisControl
		{
			private readonly TimelineControl _parent;

			public TimelineTickMarkLayer(TimelineControl parent)
			{
				_parent = parent;
				SetBinding(MinimumTimeProperty, new Binding
				{
					Source = _parent,
					Path = new PropertyPath("TimeRangeStart")
				});
				SetBinding(MaximumTimeProperty, new Binding
				{
					Source = _parent,
					Path = new PropertyPath("TimeRangeEnd")
				});
				SetBinding(TimeZoneProperty, new Binding
				{
					Source = _parent,
					Path = new PropertyPath("DisplayTimeZone")
				});
				HorizontalAlignment = HorizontalAlignment.Stretch;
				ShowDateLabels = false;
				ShowTimeLabels = false;
				TickMarkBrush = Brushes.Black;
				TickMarkDashStyle = DashStyles.Dash;
			}
		}

		#endregion
	}
}
