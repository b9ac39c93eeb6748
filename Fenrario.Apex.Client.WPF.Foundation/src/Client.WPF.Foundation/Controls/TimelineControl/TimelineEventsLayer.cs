/*
 * A Canvas that shows the events of one provider and lays them out across the parent
 * TimelineControl's time range. Setting both TimelineEventsProvider and
 * TimelineEventsProviderSource clears the layer, sets IsLoading and asks the provider for events;
 * when TimelineEventsProvided is raised, the handler passes the results through
 * Tools.ThreadHelper.RunOnUI and applies them only if they belong to the current source, then
 * clears IsLoading. Each created element carries its TimelineEvent in Tag and its times in the
 * StartTime and EndTime attached properties, which ArrangeOverride turns into a position and
 * width. TimelineControl sets ParentTimelineControl and watches IsLoading through
 * LoadingStateChangedNotifier.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl
{
	public class TimelineEventsLayer : Canvas
	{
		#region Public Properties

		/// <summary>
		/// Attached to each event element; the default DateTime.MinValue is read by
		/// ArrangeLayerElement as the start of the parent's range, and AffectsParentArrange
		/// re-arranges this layer when the value changes.
		/// </summary>
		public static readonly DependencyProperty StartTimeProperty =
			 DependencyProperty.RegisterAttached("StartTime",
				  typeof(DateTime),
				  typeof(TimelineControl),
				  new FrameworkPropertyMetadata(DateTime.MinValue, FrameworkPropertyMetadataOptions.AffectsParentArrange));

		/// <summary>
		/// Nullable end attached to each element: null marks a point event drawn at its own size,
		/// and the default DateTime.MaxValue is read as the end of the parent's range.
		/// </summary>
		public static readonly DependencyProperty EndTimeProperty =
			 DependencyProperty.RegisterAttached("EndTime",
				  typeof(DateTime?),
				  typeof(TimelineControl),
				  new FrameworkPropertyMetadata(DateTime.MaxValue, FrameworkPropertyMetadataOptions.AffectsParentArrange));

		/// <summary>
		/// Changing the provider moves the TimelineEventsProvided subscription from the old
		/// provider to the new one and requests events again.
		/// </summary>
		public static readonly DependencyProperty TimelineEventsProviderProperty =
			 DependencyProperty.Register("TimelineEventsProvider",
				  typeof(TimelineEventsProviderBase),
				  typeof(TimelineEventsLayer),
				  new PropertyMetadata(null, OnTimelineEventsProviderPropertyChanged));

		/// <summary>
		/// The object handed to the provider; changing it requests events again, and results that
		/// arrive for any other source object are dropped.
		/// </summary>
		public static readonly DependencyProperty TimelineEventsProviderSourceProperty =
			 DependencyProperty.Register("TimelineEventsProviderSource",
				  typeof(object),
				  typeof(TimelineEventsLayer),
				  new FrameworkPropertyMetadata(null, 
				  FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange,
				  OnTimelineEventsProviderSourcePropertyChanged));

		/// <summary>
		/// True while a request is outstanding; LoadingStateChangedNotifier watches it so
		/// TimelineControl can update its own IsLoading.
		/// </summary>
		public static readonly DependencyProperty IsLoadingProperty =
			DependencyProperty.Register("IsLoading", typeof(bool),
			typeof(TimelineEventsLayer), new PropertyMetadata(false));

		public static DateTime GetStartTime(DependencyObject obj)
		{
			return (DateTime)obj.GetValue(StartTimeProperty);
		}

		public static void SetStartTime(DependencyObject obj, DateTime value)
		{
			obj.SetValue(StartTimeProperty, value);
		}

		public static DateTime? GetEndTime(DependencyObject obj)
		{
			return (DateTime?)obj.GetValue(EndTimeProperty);
		}

		public static void SetEndTime(DependencyObject obj, DateTime? value)
		{
			obj.SetValue(EndTimeProperty, value);
		}

		public TimelineEventsProviderBase TimelineEventsProvider
		{
			get { return (TimelineEventsProviderBase)GetValue(TimelineEventsProviderProperty); }
			set { SetValue(TimelineEventsProviderProperty, value); }
		}

		public object TimelineEventsProviderSource
		{
			get { return GetValue(TimelineEventsProviderSourceProperty); }
			set { SetValue(TimelineEventsProviderSourceProperty, value); }
		}

		public bool IsLoading
		{
			get { return (bool)GetValue(IsLoadingProperty); }
			set { SetValue(IsLoadingProperty, value); }
		}

		#endregion

		#region Static Helpers

		/// <summary>
		/// Returns the source stored on an element built by a TimelineEventStyle, or null when the
		/// element is null, its Tag is not a TimelineEvent, or the source is not a T.
		/// </summary>
		public static T EventSourceFromElement<T>(FrameworkElement element) where T : class
		{
			if (element == null)
				return null;

			var eventInfo = element.Tag as TimelineEvent;
			if (eventInfo == null)
				return null;

			return eventInfo.EventSource as T;
		}

		#endregion

		#region Constructors

		public TimelineEventsLayer()
		{
			// Elements whose computed position falls partly or wholly outside the range are cut
			// off at the layer's edges.
			ClipToBounds = true;
			LoadingStateChangedNotifier = new Foundation.Tools.PropertyChangeNotifier(this, IsLoadingProperty);
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Only the element InputHitTest returns is checked; its ancestors are not searched, so a
		/// hit on an untagged element gives null.
		/// </summary>
		public TimelineEvent TimelineEventHitTest(Point point)
		{
			var hitElement = InputHitTest(point) as FrameworkElement;
			if (hitElement == null)
				return null;

			var timelineEventInfo = hitElement.Tag as TimelineEvent;
			if (timelineEventInfo == null)
				return null;

			return timelineEventInfo;
		}

		#endregion

		#region Protected Methods - Arrange

		protected override Size ArrangeOverride(Size finalSize)
		{
			// Example: a one-day range of 864,000,000,000 ticks on an 864-DIP layer gives 1e-9
			// DIPs per tick, so 06:00 lands at 216. A range of zero or less leaves the children
			// unarranged but still returns finalSize.
			var totalTimeRange = (ParentTimelineControl.TimeRangeEnd -
				ParentTimelineControl.TimeRangeStart).Ticks;

			if (totalTimeRange > 0.0)
			{
				// Determine how many DIPs are used for each
				// timer tick (DateTime units)
				var pixelsPerTimeTick = finalSize.Width / totalTimeRange;

				// Make a new pass through to get all the child elements
				// to respect our new width
				foreach (FrameworkElement currElement in Children)
				{
					ArrangeLayerElement(currElement,
						ParentTimelineControl.TimeRangeStart,
						ParentTimelineControl.TimeRangeEnd,
						pixelsPerTimeTick,
						finalSize.Height);
				}
			}

			return finalSize;
		}

		#endregion

		#region Internal Properties

		/// <summary>
		/// Set by TimelineControl when the layer is added to EventsLayers; ArrangeOverride reads
		/// the time range from it, so it must be set before the layer is arranged.
		/// </summary>
		internal TimelineControl ParentTimelineControl { get; set; }
		internal Tools.PropertyChangeNotifier LoadingStateChangedNotifier { get; private set; }

		#endregion

		#region Static Methods

		/// <summary>
		/// Registered only on TimelineEventsLayer, so the cast gives the layer; the refresh runs
		/// even when the new provider is null, and then does nothing.
		/// </summary>
		private static void OnTimelineEventsProviderPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var aTimelineEventsLayer = d as TimelineEventsLayer;

			// Unhook the old one
			var oldEventsProvider = e.OldValue as TimelineEventsProviderBase;
			if (oldEventsProvider != null)
			{
				oldEventsProvider.TimelineEventsProvided -= aTimelineEventsLayer.OnTimelineEventsProvided;
			}

			// Hook up the new one
			var newEventsProvider = e.NewValue as TimelineEventsProviderBase;
			if (newEventsProvider != null)
			{
				newEventsProvider.TimelineEventsProvided += aTimelineEventsLayer.OnTimelineEventsProvided;
			}

			aTimelineEventsLayer.UpdateTimelineEventsFromProvider();
		}

		private static void OnTimelineEventsProviderSourcePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var aTimelineEventsLayer = d as TimelineEventsLayer;
			aTimelineEventsLayer.UpdateTimelineEventsFromProvider();
		}

		#endregion

		#region Private Methods - Render

		private void UpdateTimelineEventsFromProvider()
		{
			// Requests only when both a provider and a source are set; the layer is emptied and
			// IsLoading set before the request so old events are not shown beside new ones.
			if ((TimelineEventsProvider != null) && (TimelineEventsProviderSource != null))
			{
				IsLoading = true;
				ClearLayer();
				TimelineEventsProvider.ProvideTimelineEvents(TimelineEventsProviderSource);
			}
		}

		private void OnTimelineEventsProvided(object sender, TimelineEventsProvidedEventArgs eventArgs)
		{
			// Resolve the sneaky sync issue where a new events provider was not hooked up
			// so that it's timeline events don't stomp all over our new pristine events
			Tools.ThreadHelper.RunOnUI(() =>
			{
				// Both sides are typed object, so this compares references: events produced for a
				// source that has since been replaced are discarded, and IsLoading stays true
				// until the current source's events arrive.
				if (eventArgs.TimelineEventsSource == TimelineEventsProviderSource)
				{
					UpdateLayer(eventArgs.TimelineEvents);
					IsLoading = false;
				}
			});
		}

		private void ClearLayer()
		{
			Children.Clear();
		}

		/// <summary>
		/// Appends one element per event; a null list adds nothing, and events whose style returns
		/// no element are skipped. The attached times are set after Add, and their
		/// AffectsParentArrange option re-arranges the layer.
		/// </summary>
		private void UpdateLayer(System.Collections.Generic.IEnumerable<TimelineEvent> timelineEvents)
		{
			if (timelineEvents == null)
				return;

			foreach (var timelineEvent in timelineEvents)
			{
				var visualElement = timelineEvent.EventStyle.CreateTimelineEventVisualElement(timelineEvent, this);
				if (visualElement != null)
				{
					Children.Add(visualElement);
					SetStartTime(visualElement, timelineEvent.BeginTime);
					SetEndTime(visualElement, timelineEvent.EndTime);
				}
			}
		}

		/// <summary>
		/// Positions one element: MinValue and MaxValue are replaced by the range edges, and an end
		/// before the start is clamped to the start, giving zero width.
		/// </summary>
		private void ArrangeLayerElement(FrameworkElement layerElement,
			DateTime minTimeOfLayer,
			DateTime maxTimeOfLayer,
			double pixelsPerTimeTick,
			double layerHeight)
		{
			// Compute how wide the element should be
			var elementStartTime = GetStartTime(layerElement);
			var elementEndTime = GetEndTime(layerElement);
			// Taken before the substitutions, so any end value, including the MaxValue default,
			// makes a span; only an explicit null makes a point.
			var isVariableLength = elementEndTime.HasValue;

			if (elementStartTime == DateTime.MinValue)
			{
				elementStartTime = minTimeOfLayer;
			}

			if ((elementEndTime == DateTime.MaxValue))
			{
				elementEndTime = maxTimeOfLayer;
			}

			// Validate the begin and end of the element
			if (elementEndTime < elementStartTime)
			{
				elementEndTime = elementStartTime;
			}
			var elementDuration = elementEndTime == null ? (TimeSpan?)null : elementEndTime.Value - elementStartTime;
			
			double left;
			double top;
			double arrangeWidth;
			double arrangeHeight;

			// Spans fill the layer height less 2 DIPs at top and bottom. Example at 1e-9 DIPs per
			// tick: 06:00 to 12:00 of a one-day range gives left 216 and width 216.
			if (isVariableLength)
			{
				left = (elementStartTime - minTimeOfLayer).Ticks * pixelsPerTimeTick;
				top = 2;
				arrangeWidth = elementDuration.Value.Ticks * pixelsPerTimeTick;
				arrangeHeight = layerHeight - 4;
			}
			else
			{
				// Point elements need a TimelineImageStyle and an explicit Width and Height. The
				// alignment shifts the element left of its time: a 16-wide element at 06:00 is
				// placed at 216 by default, 208 for Center and 200 for Right; it is centered
				// vertically when shorter than the layer, else placed at the top.
				var alignment = ((layerElement.Tag as TimelineEvent)
					.EventStyle as TimelineImageStyle).HorizontalAlignment;
				double offsetForAlignment;
				switch (alignment)
				{
					case TimelineImageStyleAlignment.Center:
						offsetForAlignment = layerElement.Width * 0.5;
						break;
					case TimelineImageStyleAlignment.Right:
						offsetForAlignment = layerElement.Width;
						break;
					default:
						offsetForAlignment = 0;
						break;
				}

				left = ((elementStartTime - minTimeOfLayer).Ticks) * pixelsPerTimeTick - offsetForAlignment;
				arrangeWidth = layerElement.Width;
				arrangeHeight = layerElement.Height;
				top = arrangeHeight < ActualHeight
					? ((ActualHeight - arrangeHeight) / 2)
					: 0;
			}

			// A positive MinWidth widens narrower spans and points, so zero-length events stay
			// visible.
			if (layerElement.MinWidth > 0 && arrangeWidth < layerElement.MinWidth)
			{
				arrangeWidth = layerElement.MinWidth;
			}

			layerElement.Arrange(new Rect(left, top, arrangeWidth, arrangeHeight));
		}

		#endregion
	}
}
