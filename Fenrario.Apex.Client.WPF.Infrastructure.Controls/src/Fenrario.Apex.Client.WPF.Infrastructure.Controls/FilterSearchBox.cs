/*
 * Debounces a DevExpress SearchBox. Each text edit or history pick restarts an 800 ms timer. When
 * the timer fires and the text has at least three characters and differs from ActiveSearchText,
 * the search runs without closing the popup. Clearing the box searches at once.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using DevExpress.Xpf.Editors;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    public class FilterSearchBox : SearchBox
    {
        private readonly DispatcherTimer _timer = new DispatcherTimer
        {
            Interval = TimeSpan.FromMilliseconds(800)
        };

        public FilterSearchBox()
        {
            _timer.Tick += OnTimerTick;
        }

        public static DependencyProperty ActiveSearchTextProperty =
            DependencyProperty.Register("ActiveSearchText", typeof(string), typeof(FilterSearchBox),
                new UIPropertyMetadata(string.Empty) { });

        public string ActiveSearchText
        {
            get { return (string)GetValue(ActiveSearchTextProperty); }
            set { SetValue(ActiveSearchTextProperty, value); }
        }

        protected override bool SearchCommandCanExecute()
        {
            // Blocks the search when the text is null or equals the search that is already active.
            return Text != null && Text != ActiveSearchText;
        }

        protected override void PopupBaseEdit_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // Stopping and restarting restarts the interval. Typing quickly therefore fires one
            // search, 800 ms after the last keystroke.
            _timer.Stop();
            base.PopupBaseEdit_EditValueChanged(sender, e);
            _timer.Start();
        }

        protected override void SearchHistory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _timer.Stop();
            base.SearchHistory_SelectionChanged(sender, e);
            _timer.Start();
        }

        protected override void ClearSearchCommandExecute(object o)
        {
            base.ClearSearchCommandExecute(o);
            // Runs the search directly after clearing, skipping the timer and the three-character
            // minimum.
            SearchCommandExecute();
        }

        private void OnTimerTick(object sender, EventArgs e)
        {
            _timer.Stop();
            if (Text != null && Text.Length >= 3 && SearchCommandCanExecute())
            {
                // The popup stays open for timer-driven searches, and the flag is restored
                // afterwards for explicit searches.
                ClosePopupOnSearch = false;
                SearchCommandExecute();
                ClosePopupOnSearch = true;
            }
        }
    }
}
