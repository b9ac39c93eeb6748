/*
 * Code-behind for a search editor with a popup that lists past searches matching the typed text.
 * Keystrokes in the popup set a flag so that the next edit-value change runs RecentSearchCommand,
 * which filters SearchHistory by case-insensitive prefix, sorts the matches by length and then
 * shows or closes the popup. Arrow keys move SearchHistorySelectedIndex through that list, Delete
 * removes the selected entry, and Return runs SearchCommand, which raises Search and then adds and
 * saves text not already listed. Setting HistoryIdentifier creates and loads SearchHistory, and
 * the history features stay inactive until that happens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    public partial class SearchBox
    {
        #region Constants and Fields

        /// <summary>
        /// The list shown in the popup; the values assigned here are deferred LINQ queries, so
        /// every Count or ElementAt call re-runs the filter against the current history.
        /// </summary>
        public static readonly DependencyProperty SearchHistoryListProperty = DependencyProperty.Register("SearchHistoryList", typeof(IEnumerable<string>), typeof(SearchBox), null);
        /// <summary>
        /// Defaults to Collapsed and becomes Visible once a history filter returns at least one
        /// match.
        /// </summary>
        public static DependencyProperty SearchHistoryVisibleProperty = DependencyProperty.Register("SearchHistoryVisible", typeof(Visibility), typeof(SearchBox), new UIPropertyMetadata(Visibility.Collapsed));
        /// <summary>
        /// -1 means no entry is selected; any other value is an index into SearchHistoryList.
        /// </summary>
        public static DependencyProperty SearchHistorySelectedIndexProperty = DependencyProperty.Register("SearchHistorySelectedIndex", typeof(int), typeof(SearchBox), new UIPropertyMetadata(-1));
        public static DependencyProperty SearchButtonToolTipProperty = DependencyProperty.Register("SearchButtonToolTip", typeof(string), typeof(SearchBox), new UIPropertyMetadata(string.Empty));
        public static DependencyProperty ClearTextButtonToolTipProperty = DependencyProperty.Register("ClearTextButtonToolTip", typeof(string), typeof(SearchBox), new UIPropertyMetadata(string.Empty));
        public static readonly DependencyProperty SearchCommandProperty = DependencyProperty.Register("SearchCommand", typeof(ICommand), typeof(SearchBox), new UIPropertyMetadata(null));
        public static readonly DependencyProperty RecentSearchCommandProperty = DependencyProperty.Register("RecentSearchCommand", typeof(ICommand), typeof(SearchBox), new UIPropertyMetadata(null));
        public static readonly DependencyProperty ClearSearchCommandProperty = DependencyProperty.Register("ClearSearchCommand", typeof(ICommand), typeof(SearchBox), new UIPropertyMetadata(null));
        /// <summary>
        /// Each change replaces SearchHistory through OnHistoryIdentifierChanged.
        /// </summary>
        public static DependencyProperty HistoryIdentifierProperty = DependencyProperty.Register("HistoryIdentifier", typeof(string), typeof(SearchBox), new UIPropertyMetadata(string.Empty, OnHistoryIdentifierChanged));

        /// <summary>
        /// Stays null until OnHistoryIdentifierChanged builds it.
        /// </summary>
        protected SearchHistory SearchHistory;
        private const int _maxItemsToShow = 10;
        /// <summary>
        /// Set by typing keys in the popup and cleared by PopupBaseEdit_EditValueChanged. Arrow
        /// keys pressed while the popup is open leave it false, so putting a selected entry into
        /// Text does not filter the list again.
        /// </summary>
        private bool _updateSearchHistory;

        #endregion

        #region Constructors and Destructors

        public SearchBox()
        {
            InitializeComponent();
            SearchCommand = new DelegateCommandEx(SearchCommandExecute, SearchCommandCanExecute, true);
            RecentSearchCommand = new DelegateCommandEx<string>(SearchHistoryCommandExecute, SearchHistoryCommandCanExecute, true);
            ClearSearchCommand = new DelegateCommandEx<object>(ClearSearchCommandExecute, ClearSearchCommandCanExecute, true);
            // The popup closes after a search by default; subclasses can turn this off.
            ClosePopupOnSearch = true;
        }

        #endregion 

        #region public Methods/Properties

        /// <summary>
        /// Raised by SearchCommandExecute with the current Text, before the history is updated.
        /// </summary>
        public event EventHandler<SearchEventArgs> Search;

        public void FocusPopup()
        {
            Popup.Focus();
        }

        public IEnumerable<string> SearchHistoryList
        {
            get { return (IEnumerable<string>)GetValue(SearchHistoryListProperty); }
            set { SetValue(SearchHistoryListProperty, value); }
        }
        
        public Visibility SearchHistoryVisible
        {
            get { return (Visibility)GetValue(SearchHistoryVisibleProperty); }
            set { SetValue(SearchHistoryVisibleProperty, value); }
        }

        public int SearchHistorySelectedIndex
        {
            get { return (int)GetValue(SearchHistorySelectedIndexProperty); }
            set { SetValue(SearchHistorySelectedIndexProperty, value); }
        }

        public string SearchButtonToolTip
        {
            get { return (string)GetValue(SearchButtonToolTipProperty); }
            set { SetValue(SearchButtonToolTipProperty, value); }
        }

        public string ClearTextButtonToolTip
        {
            get { return (string)GetValue(ClearTextButtonToolTipProperty); }
            set { SetValue(ClearTextButtonToolTipProperty, value); }
        }

        public ICommand SearchCommand
        {
            get { return (ICommand)GetValue(SearchCommandProperty); }
            set { SetValue(SearchCommandProperty, value); }
        }

        /// <summary>
        /// Triggers when the search box text content is changed.
        /// </summary>
        public ICommand RecentSearchCommand
        {
            get { return (ICommand)GetValue(RecentSearchCommandProperty); }
            set { SetValue(RecentSearchCommandProperty, value); }
        }

        public ICommand ClearSearchCommand
        {
            get { return (ICommand)GetValue(ClearSearchCommandProperty); }
            set { SetValue(ClearSearchCommandProperty, value); }
        }

        public string HistoryIdentifier
        {
            get { return (string)GetValue(HistoryIdentifierProperty); }
            set { SetValue(HistoryIdentifierProperty, value); }
        }

        protected bool ClosePopupOnSearch { get; set; }

        #endregion

        #region CommandHandler

        protected virtual void SearchCommandExecute()
        {
            // Closing first means the popup is already gone when Search handlers run.
            if (ClosePopupOnSearch)
            {
                ClosePopup();
            }

            if (Search != null)
            {
                Search(this, new SearchEventArgs(Text));
            }

            // Text already in the displayed list is not added again; when no list has been built
            // yet, the text is always added and the history saved.
            if (SearchHistory != null && (SearchHistoryList == null || !SearchHistoryList.Contains(Text)))
            {
                SearchHistory.Add(Text);
                SearchHistory.Serialize();
            }
        }

        protected virtual bool SearchCommandCanExecute()
        {
            // A search needs at least one character; null or empty Text disables it.
            return Text != null && Text.Length > 0;
        }

        protected virtual void ClearSearchCommandExecute(object o)
        {
            Text = string.Empty;
        }

        private void SearchHistoryCommandExecute(string searchText)
        {
            // The selection is cleared because the list is about to be replaced and an old index
            // would point at a different entry.
            SearchHistorySelectedIndex = -1;

            if (SearchHistory != null)
            {
                // Case-insensitive prefix match, shortest first: typing "ab" against the history
                // "Abcdef", "abc", "xab" yields "abc", then "Abcdef".
                SearchHistoryList = SearchHistory.Where(search => search.ToLower().StartsWith(searchText.ToLower())).OrderBy(search => search.Length);
            }

            // The visibility is set before the popup opens, so the list is already showing when it
            // appears.
            if (SearchHistoryList.Count() > 0)
            {
                SearchHistoryVisible = Visibility.Visible;

                if (!IsPopupOpen)
                {
                    ShowPopup();
                }
            }
            else if (IsPopupOpen)
            {
                ClosePopup();
            }
        }
        
        private bool SearchHistoryCommandCanExecute(string searchString)
        {
            // Filtering needs a loaded, non-empty history and at least two characters in Text, so
            // a single typed character never opens the list.
            return SearchHistory != null && SearchHistory.Count > 0 && Text.Length > 1;
        }

        private bool ClearSearchCommandCanExecute(object o)
        {
            return Text != null && Text.Length > 0;
        }

        #endregion

        #region event handlers

        protected virtual void SearchHistory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListBox searchHistoryList = sender as ListBox;

            if (searchHistoryList.SelectedItem != null)
            {
                // Arrow keys leave _updateSearchHistory false, so copying the entry into Text does
                // not rebuild the list being navigated.
                Text = searchHistoryList.SelectedItem.ToString();

                if (e.AddedItems.Count > 0)
                {
                    // UpdateLayout runs first so the newly selected item is laid out before
                    // ScrollIntoView moves to it.
                    searchHistoryList.UpdateLayout();
                    searchHistoryList.ScrollIntoView(e.AddedItems[0]);
                }
            }
        }        

        private void RecentSearchListItem_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Runs SearchCommand on the current Text, which SearchHistory_SelectionChanged fills
            // from the clicked entry.
            ClosePopup();
            FocusEditCore();
            SearchCommand.Execute(null);
        }

        private void SearchPopup_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Return searches when Text is non-empty and otherwise only closes the popup; marking
            // the key handled stops it from reaching the editor.
            if (e.Key == Key.Return)
            {
                if (SearchCommandCanExecute())
                {
                    SearchCommand.Execute(null);
                }
                else
                {
                    ClosePopup();
                }

                e.Handled = true;
            }
            else if (e.Key == Key.Delete)
            {
                // Delete removes the highlighted entry only while the list is open and an entry is
                // selected; otherwise it only sets the refresh flag. The key is marked handled in
                // both cases.
                if (IsPopupOpen && SearchHistoryVisible == Visibility.Visible && SearchHistoryList.Any() && SearchHistorySelectedIndex > -1)
                {
                    if (SearchHistory != null && SearchHistory.Contains(SearchHistoryList.ElementAt(SearchHistorySelectedIndex)))
                    {
                        // Remove must come before the index is reset, because ElementAt(-1) on the
                        // deferred list would throw. The list is then filtered again; its lambda
                        // reads Text each time the list is enumerated.
                        SearchHistory.Remove(SearchHistoryList.ElementAt(SearchHistorySelectedIndex));
                        SearchHistorySelectedIndex = -1;
                        SearchHistoryList = SearchHistory.Where(search => search.ToLower().StartsWith(Text.ToLower())).OrderBy(search => search.Length);
                    }
                }
                else
                {
                    _updateSearchHistory = true;
                }
                e.Handled = true;
            }
            else if (IsPopupOpen && (e.Key == Key.Down || e.Key == Key.Up))
            {
                // Arrow keys move the selection only while the history list is showing; index -1
                // stands for the text field itself.
                if (SearchHistoryVisible == Visibility.Visible && SearchHistory != null && SearchHistory.Count > 0)
                {
                    if (e.Key == Key.Down && SearchHistorySelectedIndex < SearchHistoryList.Count() - 1)
                    {
                        // Stops at the last entry: with 3 matches the index goes -1, 0, 1, 2 and
                        // then stays at 2.
                        SearchHistorySelectedIndex++;
                    }
                    else if (e.Key == Key.Up  && SearchHistorySelectedIndex > -1)
                    {
                        // Moving up from the first entry returns the index to -1 and gives focus
                        // back to the popup editor.
                        SearchHistorySelectedIndex--;
                        if (SearchHistorySelectedIndex == -1)
                        {
                            Popup.Focus();
                        }
                    }
                }
            }
            else
            {
                // Any other key is treated as typing, so the next EditValueChanged runs the
                // history filter.
                _updateSearchHistory = true;
            }
        }

        private void SearchPopup_KeyUp(object sender, KeyEventArgs e)
        {
            // Closes the popup once the text has been cleared, for example by Backspace.
            if (Text == string.Empty && IsPopupOpen)
            {
                ClosePopup();
            }
        }

        protected virtual void PopupBaseEdit_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            if (_updateSearchHistory)
            {
                RecentSearchCommand.Execute(e.NewValue.ToString());
                // The flag is cleared after the command runs, so one keystroke leads to at most
                // one filter pass.
                _updateSearchHistory = false;
            }
        }

        #endregion

        #region methods

        private static void OnHistoryIdentifierChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SearchBox searchBox = d as SearchBox;
            if (searchBox != null)
            {
                // Resolves the configuration data service from the global service locator, builds
                // a new history for the new identifier and loads its stored entries, replacing any
                // earlier history object.
                var clientConfigurationService = ServiceLocator.Current.GetInstance<IClientConfigurationDataService>();
                searchBox.SearchHistory = new SearchHistory(clientConfigurationService, searchBox.HistoryIdentifier);
                searchBox.SearchHistory.Deserialize();
            }
        }

        #endregion
    }
}
