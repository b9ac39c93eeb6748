using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop
{

    /// <summary>
    /// Provides helper methods for AutoScroll behaviors
    /// </summary>
    public class AutoScrollHelper
    {
        #region Fields

        /// <summary>
        /// Scroll direction
        /// </summary>
        private enum ScrollDirection
        {
            Up,
            Down,
            Left,
            Right
        }

        /// <summary>
        /// Scroll timer
        /// </summary>
        private DispatcherTimer _scrollTimer;

        /// <summary>
        /// Scroll direction
        /// </summary>
        private ScrollDirection _scrollDirection;

        /// <summary>
        /// Scroll tick count
        /// </summary>
        private int _scrollTickCount;

        #endregion

        #region Constructors

        /// <summary>
        /// A default constructor
        /// </summary>
        public AutoScrollHelper()
        {
            // DispatcherTimer binds to the dispatcher of the constructing thread, so this helper
            // must be created on the UI thread that owns ScrollingElement.
            _scrollTimer = new DispatcherTimer(DispatcherPriority.Normal);
            _scrollTimer.Tick += ScrollTimer_Tick;

            // Set default values
            SlowScrollInterval = 70;
            // With the defaults, scrolling starts at one line per 70 ms. After 20 ticks (about 1.4
            // s) it switches to one line per 20 ms, roughly 50 lines per second.
            FastScrollInterval = 20;
            ScrollHotspotHeight = 20;
            ScrollHotspotWidth = 20;
            FasterScrollTrigger = 20;
        }
        
        /// <summary>
        /// A constructor that a ScrollingElement is provided
        /// </summary>
        /// <param name="scrollingElement"></param>
        public AutoScrollHelper(FrameworkElement scrollingElement)
            : this()
        {
            // ScrollInfo is not looked up here. It is resolved lazily on first use by
            // RetrieveScrollInfo.
            ScrollingElement = scrollingElement;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Speed of slow scroll.
        /// Low number means faster. Default value is 70
        /// </summary>
        public int SlowScrollInterval { get; set; }

        /// <summary>
        /// Speed of fast scroll.
        /// Low number means faster. Default value is 20
        /// </summary>
        public int FastScrollInterval { get; set; }

        /// <summary>
        /// Number of scroll ticks after which scrolling switches to the fast interval. Default is 20
        /// </summary>
        public int FasterScrollTrigger { get; set; }

        /// <summary>
        /// Amount of pixels from the edge of the Element that will trigger vertical scrolling. Default is 20
        /// </summary>
        public int ScrollHotspotHeight { get; set; }

        /// <summary>
        /// Amount of pixels from the edge of the Element that will trigger horizontal scrolling. Default is 20
        /// </summary>
        public int ScrollHotspotWidth { get; set; }

        /// <summary>
        /// Gets/Sets the FrameworkElement which will be scrolled
        /// </summary>
        public FrameworkElement ScrollingElement { get; set; }

        /// <summary>
        /// ScrollInfo is the object which provides standard interface for scrolling functionality 
        /// </summary>
        public IScrollInfo ScrollInfo { get; set; }

        /// <summary>
        /// Gets a value indicating wether ScrollingElement is scrolling
        /// </summary>
        public bool IsScrolling { get { return _scrollTimer.IsEnabled; }}

        #endregion

        #region Methods

        /// <summary>
        /// Identifies the ScrollInfo used by a given dependency object.
        /// ScrollInfo is the object which provides standard interface for scrolling functionality 
        /// </summary>
        public IScrollInfo FindScrollInfo(DependencyObject dependencyObject)
        {
            // The visual tree is searched breadth-first, so the shallowest match wins. StackPanel
            // is skipped even though it implements IScrollInfo, and so is any IScrollInfo whose
            // vertical extent is zero. The result is null when nothing matches.
            Queue<DependencyObject> queue = new Queue<DependencyObject>();

            queue.Enqueue(dependencyObject);

            while (queue.Count > 0)
            {
                DependencyObject _dependencyObject = queue.Dequeue();

                if (_dependencyObject is IScrollInfo && !(_dependencyObject is StackPanel) && ((IScrollInfo)_dependencyObject).ExtentHeight > 0)
                {
                    return (_dependencyObject as IScrollInfo);
                }
                else
                {
                    for (int childCount = 0; childCount < VisualTreeHelper.GetChildrenCount(_dependencyObject); childCount++)
                    {
                        queue.Enqueue(VisualTreeHelper.GetChild(_dependencyObject, childCount));
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Scroll vertically based in a mouse position
        /// </summary>
        public void StartVerticalScrollingIfNeeded(Point point)
        {
            // If no ScrollInfo is found, nothing happens, not even stopping a timer that is
            // already running.
            if (RetrieveScrollInfo())
            {
                // Both bands are exclusive at their bounds. For example, with ActualHeight 300 and
                // hotspot 20, scrolling goes up for 0 < Y < 20 and down for 280 < Y < 300.
                // Anywhere else, including exactly 0 or outside the element, scrolling stops.
                if (point.Y > 0 && point.Y < this.ScrollHotspotHeight)
                {
                    StartScrolling(ScrollDirection.Up);
                }
                else if (point.Y > this.ScrollingElement.ActualHeight - this.ScrollHotspotHeight &&
                         point.Y < this.ScrollingElement.ActualHeight)
                {
                    StartScrolling(ScrollDirection.Down);
                }
                else
                {
                    StopScrolling();
                }
            }
        }

        /// <summary>
        /// Scroll horizontally based in a mouse position
        /// </summary>
        public void StartHorizontalScrollingIfNeeded(Point point)
        {
            if (RetrieveScrollInfo())
            {
                if (point.X > 0 && point.X < this.ScrollHotspotWidth)
                {
                    StartScrolling(ScrollDirection.Left);
                }
                else if (point.X > this.ScrollingElement.ActualWidth - this.ScrollHotspotWidth &&
                         point.X < this.ScrollingElement.ActualWidth)
                {
                    StartScrolling(ScrollDirection.Right);
                }
                else
                {
                    StopScrolling();
                }
            }
        }

        /// <summary>
        /// Scroll content window one horizontal item in the given direction (left or right) based in a mouse position
        /// </summary>
        /// <param name="point"></param>
        public void ScrollHorizontalStepIfNeeded(Point point)
        {
            // This scrolls one line per call without the timer, so repeated mouse moves inside a
            // hotspot scroll one line each.
            if (RetrieveScrollInfo())
            {
                if (point.X > 0 && point.X < this.ScrollHotspotWidth)
                {
                    ScrollInfo.LineLeft();
                }
                else if (point.X > this.ScrollingElement.ActualWidth - this.ScrollHotspotWidth &&
                         point.X < this.ScrollingElement.ActualWidth)
                {
                    ScrollInfo.LineRight();
                }
            }
        }

        /// <summary>
        /// Scroll content window one horizontal item in the right direction
        /// This is used when there's known need to scroll in the given direction & to skip Hotspot width checking.
        /// </summary>
        public void ScrollHorizontalStepToRight()
        {
            if (RetrieveScrollInfo())
            {
                ScrollInfo.LineRight();
            }
        }

        /// <summary>
        /// Scroll content window one horizontal item in the left direction
        /// This is used when there's known need to scroll in the given direction & to skip Hotspot width checking.
        /// </summary>
        public void ScrollHorizontalStepToLeft()
        {
            if (RetrieveScrollInfo())
            {
                ScrollInfo.LineLeft();
            }
        }

        /// <summary>
        /// Stop auto scrolling
        /// </summary>
        public void StopScrolling()
        {
            if (_scrollTimer.IsEnabled)
            {
                _scrollTimer.Stop();
            }
        }

        /// <summary>
        /// Scroll in a given direction
        /// </summary>
        /// <param name="direction"></param>
        private void StartScrolling(ScrollDirection direction)
        {
            // Edges are detected by exact double equality. Only the edge in the requested
            // direction stops the timer; the other axis is ignored.
            bool scrollAtTop = ScrollInfo.VerticalOffset == 0;
            bool scrollAtBottom = ((ScrollInfo.VerticalOffset + ScrollInfo.ViewportHeight) == ScrollInfo.ExtentHeight);
            bool scrollAtStart = ScrollInfo.HorizontalOffset == 0;
            bool scrollAtEnd = ((ScrollInfo.HorizontalOffset + ScrollInfo.ViewportWidth) == ScrollInfo.ExtentWidth);

            if ((direction == ScrollDirection.Up && scrollAtTop) ||
                (direction == ScrollDirection.Down && scrollAtBottom) ||
                (direction == ScrollDirection.Left && scrollAtStart) ||
                (direction == ScrollDirection.Right && scrollAtEnd))
            {
                if (_scrollTimer.IsEnabled)
                {
                    _scrollTimer.Stop();
                }
                return;
            }

            // If the timer is already running, only the direction changes. The tick count and
            // current interval are kept, so a fast scroll stays fast when the direction reverses.
            _scrollDirection = direction;

            if (!_scrollTimer.IsEnabled)
            {
                // A fresh start always resets to the slow interval and counts ticks from zero.
                _scrollTickCount = 0;
                _scrollTimer.Interval = TimeSpan.FromMilliseconds(SlowScrollInterval);
                _scrollTimer.Start();
            }
        }

        /// <summary>
        /// To get scroll information
        /// </summary>
        /// <returns></returns>
        private bool RetrieveScrollInfo()
        {
            // Once found, ScrollInfo is cached for the helper's lifetime. Changing
            // ScrollingElement later has no effect unless ScrollInfo is first set back to null.
            if (ScrollInfo == null)
            {
                ScrollInfo = FindScrollInfo(ScrollingElement);
            }

            if (ScrollInfo == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// On scroll tick operation event
        /// </summary>
        private void ScrollTimer_Tick(object source, EventArgs e)
        {
            // The switch happens exactly once, on the tick where the count equals the trigger,
            // because the count keeps rising past it. A trigger of 0 switches on the first tick. A
            // negative trigger never switches.
            if (_scrollTickCount == FasterScrollTrigger)
            {
                _scrollTimer.Stop();
                _scrollTimer.Interval = TimeSpan.FromMilliseconds(FastScrollInterval);
                _scrollTimer.Start();
            }

            // The timer does not stop itself at an edge. Ticks keep calling the Line method until
            // StopScrolling runs or a later StartScrolling call detects the edge.
            if (_scrollDirection == ScrollDirection.Up)
            {
                ScrollInfo.LineUp();
            }
            else if (_scrollDirection == ScrollDirection.Down)
            {
                ScrollInfo.LineDown();
            }
            else if (_scrollDirection == ScrollDirection.Left)
            {
                ScrollInfo.LineLeft();
            }
            else if (_scrollDirection == ScrollDirection.Right)
            {
                ScrollInfo.LineRight();
            }

            _scrollTickCount++;
        }

        #endregion
    }
}
