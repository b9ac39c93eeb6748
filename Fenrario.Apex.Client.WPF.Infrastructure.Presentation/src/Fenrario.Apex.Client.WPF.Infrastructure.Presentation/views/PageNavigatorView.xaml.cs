/*
 * Builds pager links from the IPageNavigatorViewModel held as the data context. When the data
 * context changes, the PageChanged subscription moves from the old view model to the new one and
 * the links are rebuilt. Each later PageChanged rebuilds them again. Each rebuild starts with page
 * 1, then shows a window of pages around the current one sized from MaxPageLinks. Any hidden gap
 * gets a "..." link to its middle, and the last page closes the list. Page indexes are zero based,
 * while labels are one based.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.Resources;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    public partial class PageNavigatorView : UserControl, IPageNavigatorView
    {
        public PageNavigatorView()
        {

            InitializeComponent();
            DataContextChanged += PageNavigatorView_DataContextChanged;
        }

        /// <summary>
        /// Defaults to 7. Changing it does not rebuild the links by itself; the new value takes
        /// effect on the next data context or page change.
        /// </summary>
        public static readonly DependencyProperty MaxPageLinksProperty =
            DependencyProperty.Register("MaxPageLinks", typeof(int), typeof(PageNavigatorView),
            new UIPropertyMetadata(7));

        /// <summary>
        /// The collection is rebuilt in place rather than replaced, so bindings see its Clear and
        /// Add notifications.
        /// </summary>
        private ObservableCollection<GotoPageLinkInfo> _gotoPageLinks = new ObservableCollection<GotoPageLinkInfo>();
        public ObservableCollection<GotoPageLinkInfo> GotoPageLinks
        {
            get { return _gotoPageLinks; }
        }

        public int MaxPageLinks
        {
            get { return (int)GetValue(MaxPageLinksProperty); }
            set { SetValue(MaxPageLinksProperty, value); }
        }

        private void PageNavigatorView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var oldVM = e.OldValue as IPageNavigatorViewModel;
            if (oldVM != null)
                oldVM.PageChanged -= new System.EventHandler(ViewModel_PageChanged);
            if (ViewModel != null)
            {
                ViewModel.PageChanged += new System.EventHandler(ViewModel_PageChanged);
                UpdateGotoPageLinks();
            }
        }

        private void ViewModel_PageChanged(object sender, System.EventArgs e)
        {
            UpdateGotoPageLinks();
        }

        private void UpdateGotoPageLinks()
        {
            string tooltipFormat = Views.Resources.PageNavigatorView.GoToPageNTooltip;
            // The list is cleared before the null check, so a call with no view model leaves no
            // links.
            _gotoPageLinks.Clear();
            if (ViewModel == null)
                return;

            // The number of pages shown on each side of the current page. A MaxPageLinks of 3 or
            // less gives 1; otherwise it is (MaxPageLinks - 2) / 2, so the default 7 gives 2.
            int maxPageLinks;
            if (MaxPageLinks <= 3)
                maxPageLinks = 1;
            else
                maxPageLinks = (MaxPageLinks - 2) / 2;

            // Despite its name, this is the last page index: 20 pages give 19. The window stops at
            // pageCount - 1 because the last page is added separately.
            int pageCount = (int)ViewModel.TotalPageCount - 1; // zero based
            int currentPageIndex = ViewModel.PageNumber; // zero based

            int startPageIndex = currentPageIndex - maxPageLinks;
            if (startPageIndex < 1) startPageIndex = 1;
            // Slots cut off at the front move to the end. For example, with current index 1 and 2
            // per side, the start clamps to 1, the remainder is 2 and the end becomes 1 + 2 + 2 =
            // 5.
            int startRemainder = maxPageLinks - (currentPageIndex - startPageIndex);
            if (startRemainder < 0) startRemainder = 0;

            int endPageIndex = currentPageIndex + maxPageLinks + startRemainder;
            if (endPageIndex > pageCount - 1) endPageIndex = pageCount - 1;
            int endRemainder = maxPageLinks - (endPageIndex - currentPageIndex);
            if (endRemainder < 0) endRemainder = 0;
            // Slots lost at the end move back to the front in the same way, and the start is
            // clamped to 1 again because index 0 is always the separate first link.
            startPageIndex = startPageIndex - endRemainder;
            if (startPageIndex < 1) startPageIndex = 1;

            string tooltip;
            if (currentPageIndex == 0)
                tooltip = Views.Resources.PageNavigatorView.CurrentPageTooltip;
            else
                tooltip = Views.Resources.PageNavigatorView.FirstPageTooltip;

            _gotoPageLinks.Add(new GotoPageLinkInfo(0, "1", tooltip));

            // A gap of two or more pages before the window gets a "..." link to its midpoint; for
            // example, start 8 links to index 4, shown as page 5. A gap of exactly one page (start
            // 2) is closed by starting the window at index 1.
            if (startPageIndex > 2)
            {
                var midStartPageIndex = startPageIndex / 2;
                _gotoPageLinks.Add(new GotoPageLinkInfo(midStartPageIndex, "...", string.Format(tooltipFormat,
                    midStartPageIndex + 1)));
            }
            else if (startPageIndex == 2) startPageIndex = 1;

            for (int i = startPageIndex; i <= endPageIndex; i++)
            {
                if (i == currentPageIndex)
                    tooltip = Views.Resources.PageNavigatorView.CurrentPageTooltip;
                else
                    tooltip = string.Format(tooltipFormat, i + 1);
                _gotoPageLinks.Add(new GotoPageLinkInfo(i, (i + 1).ToString(), tooltip));
            }

            // Mirrors the front. When two or more pages are hidden before the last index, a "..."
            // link goes to their midpoint; for example, end 12 with last index 19 gives 12 + 7 / 2
            // = 15, shown as page 16. A single hidden page is added as a normal numbered link
            // instead.
            if (endPageIndex < pageCount - 2)
            {
                var midEndPageIndex = endPageIndex + (pageCount - endPageIndex) / 2;
                _gotoPageLinks.Add(new GotoPageLinkInfo(midEndPageIndex, "...", string.Format(tooltipFormat,
                    midEndPageIndex + 1)));
            }
            else if (endPageIndex == (pageCount - 2))
            {
                endPageIndex = endPageIndex + 1;
                tooltip = string.Format(tooltipFormat, endPageIndex + 1);
                _gotoPageLinks.Add(new GotoPageLinkInfo(endPageIndex, (endPageIndex + 1).ToString(), tooltip));
            }

            if (currentPageIndex == pageCount)
                tooltip = Views.Resources.PageNavigatorView.CurrentPageTooltip;
            else
                tooltip = Views.Resources.PageNavigatorView.LastPageTooltip;

            // The final link is labelled pageCount + 1 because pageCount holds the last zero-based
            // index.
            _gotoPageLinks.Add(new GotoPageLinkInfo(pageCount, (pageCount + 1).ToString(), tooltip));
        }

        public IPageNavigatorViewModel ViewModel
        {
            get
            {
                return DataContext as IPageNavigatorViewModel;
            }
            set
            {
                DataContext = value;
            }
        }
    }
    /// <summary>
    /// Holds the data for one pager link: the zero-based page to go to, its label (a page number or
    /// "...") and its tooltip.
    /// </summary>
    public class GotoPageLinkInfo
    {
        public GotoPageLinkInfo(int pageIndex, string label, string tooltip)
        {
            PageIndex = pageIndex;
            Label = label;
            Tooltip = tooltip;
        }
        public int PageIndex { get; set; }
        public string Label { get; set; }
        public string Tooltip { get; set; }
    }
}
