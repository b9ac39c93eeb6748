/*
 * A DevExpress popup edit that works as a map search field: typing filters a saved search history
 * into the popup, and Enter or SearchCommand sends the text with the center of SearchViewport to
 * IMapService.PerformSearch, then lists the results or shows a no-results panel. Three visibility
 * properties pick which panel the popup shows (history, results or no results), and each place
 * that sets them makes exactly one Visible. PreviewKeyDown raises _updateSearchHistory for keys
 * that may edit the text, and the next EditValueChanged consumes it to refilter the history.
 * Choosing a result does not move the map here; FitCommand and CenterCommand raise
 * NavigateMapRequest for a listener to act on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Base.Spatial;
using System.ComponentModel;
using System.Collections.ObjectModel;
using Coordinate = Fenrario.Apex.Client.Common.Core.Models.Coordinate;
using Viewport = Fenrario.Base.Spatial.Viewport;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Controls
{
    /// <summary>
    /// Interaction logic for MapSearchBox.xaml
    /// </summary>
    public partial class MapSearchBox : PopupBaseEdit
    {
        #region Private members

        private const int _maxItemsToShow = 10;
        /// <summary>
        /// Saved list of past search texts. The constructor leaves it null in design mode, and
        /// SearchHistoryCommandCanExecute checks for that.
        /// </summary>
        private MapSearchHistory _searchHistory;
        /// <summary>
        /// Set by PreviewKeyDown and cleared by EditValueChanged once it has refiltered the
        /// history, so only text changes that follow such a keystroke refresh the list. Return,
        /// Ctrl+Z, Ctrl+Y, and Up or Down while the popup is open never set it.
        /// </summary>
        private bool _updateSearchHistory = false;

        #endregion Private members

        #region Constructor(s)

        public MapSearchBox()
        {
            InitializeComponent();
            InitializeCommands();
            SearchResults = new ObservableCollection<MapLocalSearchResultData>();

            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                IClientConfigurationDataService clientConfigurationDataService = ServiceLocator.Current.GetInstance<IClientConfigurationDataService>();
                _searchHistory = new MapSearchHistory(clientConfigurationDataService);
                // Loads stored searches into the new, empty list and drops duplicates (see
                // MapSearchHistory.Deserialize).
                _searchHistory.Deserialize();
            }
        }

        #endregion Constructor(s)

        #region Public Events

        /// <summary>
        /// Raised when the map is requested to navigate to a location
        /// </summary>
        public event EventHandler<NavigateMapRequestEventArgs> NavigateMapRequest;

        /// <summary>
        /// Raised after a search returns a non-null list, once the popup is open, and carries that
        /// same list.
        /// </summary>
        public event EventHandler<ShowSearchResultsEventArgs> ShowSearchResults;
        /// <summary>
        /// Raised at the start of every search and by the clear command, before SearchResults is
        /// emptied.
        /// </summary>
        public event EventHandler<EventArgs> ClearSearchResults;
        #endregion Public Events

        #region Dependency Properties

        /// <summary>
        /// The metadata gives no default, so the constructor supplies the collection. Searches and
        /// the clear command then clear and refill this same instance rather than replace it.
        /// </summary>
        public static readonly DependencyProperty SearchResultsProperty = DependencyProperty.Register("SearchResultsControl", typeof(ObservableCollection<MapLocalSearchResultData>), typeof(MapSearchBox), null);

        public ObservableCollection<MapLocalSearchResultData> SearchResults
        {
            get { return (ObservableCollection<MapLocalSearchResultData>)this.GetValue(SearchResultsProperty); }
            set { this.SetValue(SearchResultsProperty, value); }
        }
        
        /// <summary>
        /// Each search passes Center() of this viewport, converted to a Coordinate, to
        /// PerformSearch.
        /// </summary>
        public static readonly DependencyProperty SearchViewportProperty = DependencyProperty.Register("SearchViewport", typeof(Viewport), typeof(MapSearchBox), new UIPropertyMetadata(default(Viewport)));

        public Viewport SearchViewport
        {
            get { return (Viewport)this.GetValue(SearchViewportProperty); }
            set { this.SetValue(SearchViewportProperty, value); }
        }

        public static DependencyProperty SearchResultsVisibleProperty = DependencyProperty.Register("SearchResultsVisible", typeof(Visibility), typeof(MapSearchBox), new UIPropertyMetadata(Visibility.Collapsed));

        public Visibility SearchResultsVisible
        {
            get { return (Visibility)this.GetValue(SearchResultsVisibleProperty); }
            set { this.SetValue(SearchResultsVisibleProperty, value); }
        }

        /// <summary>
        /// Shown only when PerformSearch returns null. An empty list instead shows the results
        /// panel with no items.
        /// </summary>
        public static DependencyProperty NoResultsFoundVisibleProperty = DependencyProperty.Register("NoResultsFoundVisible", typeof(Visibility), typeof(MapSearchBox), new UIPropertyMetadata(Visibility.Collapsed));

        public Visibility NoResultsFoundVisible
        {
            get { return (Visibility)this.GetValue(NoResultsFoundVisibleProperty); }
            set { this.SetValue(NoResultsFoundVisibleProperty, value); }
        }

        public static readonly DependencyProperty SearchCommandProperty = DependencyProperty.Register("SearchCommand", typeof(ICommand), typeof(MapSearchBox), new UIPropertyMetadata(null));

        public ICommand SearchCommand
        {
            get { return (ICommand)this.GetValue(SearchCommandProperty); }
            set { this.SetValue(SearchCommandProperty, value); }
        }

        /// <summary>
        /// Holds a deferred LINQ query over _searchHistory, not a copy. Every Count(), ElementAt()
        /// or Contains() reruns the filter and sort against the list's current contents.
        /// </summary>
        public static readonly DependencyProperty SearchHistoryProperty = DependencyProperty.Register("SearchHistory", typeof(IEnumerable<string>), typeof(MapSearchBox), null);

        public IEnumerable<string> SearchHistory
        {
            get { return (IEnumerable<string>)this.GetValue(SearchHistoryProperty); }
            set { this.SetValue(SearchHistoryProperty, value); }
        }

        public static DependencyProperty SearchHistoryVisibleProperty = DependencyProperty.Register("SearchHistoryVisible", typeof(Visibility), typeof(MapSearchBox), new UIPropertyMetadata(Visibility.Collapsed));

        public Visibility SearchHistoryVisible
        {
            get { return (Visibility)this.GetValue(SearchHistoryVisibleProperty); }
            set { this.SetValue(SearchHistoryVisibleProperty, value); }
        }

        public static readonly DependencyProperty RecentSearchCommandProperty = DependencyProperty.Register("RecentSearchCommand", typeof(ICommand), typeof(MapSearchBox), new UIPropertyMetadata(null));

        public ICommand RecentSearchCommand
        {
            get { return (ICommand)this.GetValue(RecentSearchCommandProperty); }
            set { this.SetValue(RecentSearchCommandProperty, value); }
        }

        public static readonly DependencyProperty FitCommandProperty = DependencyProperty.Register("FitCommand", typeof(ICommand), typeof(MapSearchBox), new UIPropertyMetadata(null));

        public ICommand FitCommand
        {
            get { return (ICommand)this.GetValue(FitCommandProperty); }
            set { this.SetValue(FitCommandProperty, value); }
        }

        public static readonly DependencyProperty CenterCommandProperty = DependencyProperty.Register("CenterCommand", typeof(ICommand), typeof(MapSearchBox), new UIPropertyMetadata(null));

        public ICommand CenterCommand
        {
            get { return (ICommand)this.GetValue(CenterCommandProperty); }
            set { this.SetValue(CenterCommandProperty, value); }
        }

        public static readonly DependencyProperty ClearSearchCommandProperty = DependencyProperty.Register("ClearSearchCommand", typeof(ICommand), typeof(MapSearchBox), new UIPropertyMetadata(null));

        public ICommand ClearSearchCommand
        {
            get { return (ICommand)this.GetValue(ClearSearchCommandProperty); }
            set { this.SetValue(ClearSearchCommandProperty, value); }
        }

        /// <summary>
        /// -1 means no history entry is highlighted. The arrow-key handling keeps it between -1 and
        /// the history count minus one.
        /// </summary>
        public static DependencyProperty SearchHistorySelectedIndexProperty = DependencyProperty.Register("SearchHistorySelectedIndex", typeof(int), typeof(MapSearchBox), new UIPropertyMetadata(-1));

        public int SearchHistorySelectedIndex
        {
            get { return (int)this.GetValue(SearchHistorySelectedIndexProperty); }
            set { this.SetValue(SearchHistorySelectedIndexProperty, value); }
        }

        /// <summary>
        /// Same -1 to Count-1 range for the result list. Enter centers on the highlighted result
        /// only when this is 0 or more.
        /// </summary>
        public static DependencyProperty SearchResultsSelectedIndexProperty = DependencyProperty.Register("SearchResultsSelectedIndex", typeof(int), typeof(MapSearchBox), new UIPropertyMetadata(-1));

        public int SearchResultsSelectedIndex
        {
            get { return (int)this.GetValue(SearchResultsSelectedIndexProperty); }
            set { this.SetValue(SearchResultsSelectedIndexProperty, value); }
        }

        public static DependencyProperty SearchButtonToolTipProperty = DependencyProperty.Register("SearchButtonToolTip", typeof(string), typeof(MapSearchBox), new UIPropertyMetadata(string.Empty));

        public string SearchButtonToolTip
        {
            get { return (string)this.GetValue(SearchButtonToolTipProperty); }
            set { this.SetValue(SearchButtonToolTipProperty, value); }
        }

        public static DependencyProperty ClearTextButtonToolTipProperty = DependencyProperty.Register("ClearTextButtonToolTip", typeof(string), typeof(MapSearchBox), new UIPropertyMetadata(string.Empty));

        public string ClearTextButtonToolTip
        {
            get { return (string)this.GetValue(ClearTextButtonToolTipProperty); }
            set { this.SetValue(ClearTextButtonToolTipProperty, value); }
        } 
        #endregion Dependency Properties

        #region Commands

        /// <summary>
        /// The key and mouse handlers call these same command objects, so replacing one of these
        /// properties from outside also changes what those handlers run.
        /// </summary>
        private void InitializeCommands()
        {
            SearchCommand = new DelegateCommandEx(SearchCommandExecute, SearchCommandCanExecute, isAlwaysCommand: true);
            RecentSearchCommand = new DelegateCommandEx<string>(SearchHistoryCommandExecute, SearchHistoryCommandCanExecute, isAlwaysCommand: true);
            ClearSearchCommand = new DelegateCommandEx<object>(ClearSearchCommandExecute, ClearSearchCommandCanExecute, isAlwaysCommand: true);
            FitCommand = new DelegateCommandEx<object>(FitCommandExecute, FitCommandCanExecute, isAlwaysCommand: true);
            CenterCommand = new DelegateCommandEx<object>(CenterCommandExecute, CenterCommandCanExecute, isAlwaysCommand: true);
        }

        /// <summary>
        /// Runs a search for Text. Listeners are first told to drop the old results, and then the
        /// service's answer decides the panel. Null shows the no-results panel. Any list, even an
        /// empty one, replaces SearchResults, shows the results panel and enables the default
        /// button. Only after a non-null answer is the text added to the history and saved.
        /// </summary>
        private void SearchCommandExecute()
        {
            if(ClearSearchResults != null)
            {
                ClearSearchResults(this, new EventArgs());
            }

            IMapService mapService = ServiceLocator.Current.GetInstance<IMapService>();
            Coordinate coordinate = new Coordinate(SearchViewport.Center());
            List<MapLocalSearchResultData> localSearchResults = mapService.PerformSearch(Text, coordinate);

            if (localSearchResults == null)
            {
                SearchResultsVisible = Visibility.Collapsed;
                SearchHistoryVisible = Visibility.Collapsed;
                NoResultsFoundVisible = Visibility.Visible;

                if (IsPopupOpen == false)
                {
                    ShowPopup();
                }
            }
            else
            {
                // The highlight is reset before refilling, so an old index cannot point past a
                // new, shorter list that Enter or the arrow keys would index into.
                SearchResultsSelectedIndex = -1;
                SearchResults.Clear();

                foreach (MapLocalSearchResultData localSearchResult in localSearchResults)
                {
                    SearchResults.Add(localSearchResult);
                }

                NoResultsFoundVisible = Visibility.Collapsed;
                SearchResultsVisible = Visibility.Visible;
                SearchHistoryVisible = Visibility.Collapsed;

                AllowDefaultButton = true;

                if (IsPopupOpen == false)
                {
                    ShowPopup();                    
                }

                ShowSearchResultsEventArgs showSearchResultsEventArgs = new ShowSearchResultsEventArgs() { SearchResults = localSearchResults };
                if (ShowSearchResults != null)
                {
                    ShowSearchResults(this, showSearchResultsEventArgs);
                }

                // The duplicate check tests the filtered SearchHistory query rather than
                // _searchHistory itself; before any query exists, every searched text is added.
                // Serialize then trims and saves the whole list.
                if (SearchHistory == null || SearchHistory.Contains(Text) == false)
                {
                    _searchHistory.Add(Text);
                    _searchHistory.Serialize();
                }
            }
        }

        private bool SearchCommandCanExecute()
        {
            return (Text.Length > 0);
        }

        /// <summary>
        /// Rebuilds SearchHistory as the entries that start with searchText, ignoring case,
        /// shortest first. For example, the history ["Paris", "Bern Hbf", "Bern"] and searchText
        /// "be" give ["Bern", "Bern Hbf"] and open the history panel. With no match, an open popup
        /// is closed instead.
        /// </summary>
        private void SearchHistoryCommandExecute(string searchText)
        {
            // Cleared first, so no highlight carries over to a list with different entries.
            SearchHistorySelectedIndex = -1;
            // The lambda captures the searchText argument, so later enumerations keep this prefix
            // even after Text changes.
            SearchHistory = _searchHistory
                .Where(search => search.ToLower().StartsWith(searchText.ToLower()))
                .OrderBy(search => search.Length);

            if (SearchHistory.Count() > 0)
            {
                NoResultsFoundVisible = Visibility.Collapsed;
                SearchResultsVisible = Visibility.Collapsed;
                SearchHistoryVisible = Visibility.Visible;

                if (IsPopupOpen == false)
                {
                     ShowPopup();
                }
            }
            else if(IsPopupOpen == true)
            {
                ClosePopup();
            }
        }
        
        /// <summary>
        /// Needs a loaded, non-empty history and at least two characters in Text. It tests Text,
        /// not searchText, which lets EditValueChanged call CanExecute with null.
        /// </summary>
        private bool SearchHistoryCommandCanExecute(string searchText)
        {
            return (_searchHistory != null && _searchHistory.Count > 0 && Text.Length > 1);
        }

        /// <summary>
        /// Empties the box and turns off the default button that a search with results turned on.
        /// Listeners are told before SearchResults is cleared.
        /// </summary>
        private void ClearSearchCommandExecute(object o)
        {
            Text = string.Empty;
            AllowDefaultButton = false;
            if(ClearSearchResults != null)
            {
                ClearSearchResults(this, new EventArgs());
            }
            SearchResults.Clear();
        }

        private bool ClearSearchCommandCanExecute(object o)
        {
            return (Text.Length > 0 || SearchResults.Count > 0);
        }

        /// <summary>
        /// A plain Coordinate asks the listener to fit that point. A search result asks for
        /// FitOnBounds with its Location and BBoxRadius. The popup closes in every case, and any
        /// other argument type raises nothing.
        /// </summary>
        private void FitCommandExecute(object o)
        {
            if (o as Coordinate != null)
            {
                NavigateMapRequestEventArgs eventArgs = new NavigateMapRequestEventArgs() { Location = o as Coordinate, Type = NavigateMapRequestEventArgs.NavigationType.Fit };
                NavigateMapRequest(this, eventArgs);
            }

            if (o as MapLocalSearchResultData != null)
            {
                NavigateMapRequestEventArgs eventArgs = new NavigateMapRequestEventArgs() { Location = (o as MapLocalSearchResultData).Location, Type = NavigateMapRequestEventArgs.NavigationType.FitOnBounds, BBoxRadius = (o as MapLocalSearchResultData).BBoxRadius };
                NavigateMapRequest(this, eventArgs);
            }

            ClosePopup();
        }

        private bool FitCommandCanExecute(object o)
        {
            return true;
        }

        /// <summary>
        /// Only a Coordinate produces a Center request; Enter passes the highlighted result's
        /// Location here. Anything else just closes the popup.
        /// </summary>
        private void CenterCommandExecute(object o)
        {
            if (o as Coordinate != null)
            {
                NavigateMapRequestEventArgs eventArgs = new NavigateMapRequestEventArgs() { Location = o as Coordinate, Type = NavigateMapRequestEventArgs.NavigationType.Center };
                NavigateMapRequest(this, eventArgs);
            }

            ClosePopup();
        }

        private bool CenterCommandCanExecute(object o)
        {
            return true;
        }
        #endregion Commands

        #region Event Handlers

        /// <summary>
        /// Copies the selected history entry into Text. A null selection leaves Text unchanged.
        /// </summary>
        private void SearchHistory_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            var listBox = sender as System.Windows.Controls.ListBox;

            if (listBox.SelectedItem != null)
            {
                Text = listBox.SelectedItem.ToString();

                if (e.AddedItems.Count > 0)
                {
                    // UpdateLayout lets the list finish arranging its items before ScrollIntoView,
                    // so the newly selected entry can be scrolled to even right after the list
                    // changed.
                    listBox.UpdateLayout();
                    listBox.ScrollIntoView(e.AddedItems[0]);
                }
            }
        }

        private void SearchResultsList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            var listBox = sender as System.Windows.Controls.ListBox;

            if (listBox != null && e.AddedItems.Count > 0)
            {
                listBox.UpdateLayout();
                listBox.ScrollIntoView(e.AddedItems[0]);
            }
        }

        /// <summary>
        /// Clicking a result fits the map to its bounds through FitCommand, which also closes the
        /// popup.
        /// </summary>
        private void SearchResultListItem_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            MapLocalSearchResultData searchResult = (sender as System.Windows.Controls.ListBoxItem).Content as MapLocalSearchResultData;

            if (searchResult != null)
            {
                FitCommand.Execute(searchResult);
            }
        }

        /// <summary>
        /// Searches for the current Text. The ListBox selects the clicked entry on mouse down, and
        /// SearchHistory_SelectionChanged has already copied it into Text. The popup is closed and
        /// focus returned to the edit before the search runs.
        /// </summary>
        private void RecentSearchListItem_PreviewMouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ClosePopup(PopupCloseMode.Normal);
            FocusEditCore();
            SearchCommand.Execute(null);
        }

        /// <summary>
        /// Handles keys before the edit processes them. Enter picks a result or searches, and
        /// Delete removes a highlighted history entry. Up and Down move the highlight in whichever
        /// list is shown, with results taking precedence. Every other key marks the next text
        /// change as typed.
        /// </summary>
        private void MapSearchPopup_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter centers on the highlighted result only while the popup is open with the
                // results panel showing. Otherwise, non-empty text starts a new search. The key is
                // marked handled in every case, even when neither branch runs.
                if (IsPopupOpen == true && SearchResultsVisible == Visibility.Visible && SearchResults.Count > 0 && SearchResultsSelectedIndex > -1)
                {
                    CenterCommand.Execute(SearchResults[SearchResultsSelectedIndex].Location);
                }
                else if (Text != string.Empty)
                {
                    SearchCommand.Execute(null);
                }

                e.Handled = true;
            }
            else if (e.Key == Key.Delete)
            {
                // Delete on a highlighted history entry removes that entry instead of editing the
                // text. In any other state it counts as a text edit.
                if (IsPopupOpen == true && SearchHistoryVisible == Visibility.Visible && SearchHistory.Count() > 0 && SearchHistorySelectedIndex > -1)
                {
                    if (_searchHistory.Contains(SearchHistory.ElementAt(SearchHistorySelectedIndex)))
                    {
                        // The removal is not saved here. It reaches storage with the next
                        // Serialize, which runs when a new search text is added.
                        _searchHistory.Remove(SearchHistory.ElementAt(SearchHistorySelectedIndex));
                        SearchHistorySelectedIndex = -1;

                        // Unlike SearchHistoryCommandExecute, this lambda reads Text each time the
                        // query is enumerated, so the filter follows later edits of the box.
                        SearchHistory = _searchHistory
                        .Where(search => search.ToLower().StartsWith(Text.ToLower()))
                        .OrderBy(search => search.Length);
                    }
                }
                else
                {
                    _updateSearchHistory = true;
                }
            }
            else
            {
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    // Ignore ctrl z and ctrl y, these are meant for undo and redo
                    if (e.Key == Key.Z || e.Key == Key.Y)
                    {
                      e.Handled = true;
                      return;
                    }
                }

                if (IsPopupOpen == true)
                {
                    if(e.Key == Key.Down || e.Key == Key.Up)
                    {
                        if (SearchResultsVisible == Visibility.Visible &&  SearchResults.Count > 0)
                        {
                            // With three results, Down moves the highlight -1, 0, 1, 2 and stops
                            // at 2. Up from 0 returns it to -1 and moves focus to the popup.
                            if (e.Key == Key.Down && SearchResultsSelectedIndex < SearchResults.Count - 1)
                            {
                                SearchResultsSelectedIndex++;
                            }
                            else if (e.Key == Key.Up && SearchResultsSelectedIndex > -1)
                            {
                                SearchResultsSelectedIndex--;
                                if (SearchResultsSelectedIndex == -1)
                                {
                                    Popup.Focus();
                                }
                            }
                        }
                        else if (SearchHistoryVisible == Visibility.Visible && SearchHistory != null && SearchHistory.Count() > 0)
                        {
                            if (e.Key == Key.Down && SearchHistorySelectedIndex < SearchHistory.Count() - 1)
                            {
                                SearchHistorySelectedIndex++;
                            }
                            else if (e.Key == Key.Up && SearchHistorySelectedIndex > -1)
                            {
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
                        // Any other key while the popup is open, and every key while it is closed
                        // (Up and Down included), may edit the text, so the next EditValueChanged
                        // refilters the history.
                        _updateSearchHistory = true;
                    }
                }
                else
                {
                    _updateSearchHistory = true;
                }               
            }

        }

        /// <summary>
        /// Runs after the key has changed the text, which PreviewKeyDown cannot see yet, and closes
        /// the popup once the box is empty.
        /// </summary>
        private void MapSearchPopup_KeyUp(object sender, KeyEventArgs e)
        {
            if(Text == string.Empty && IsPopupOpen == true)
            {
                ClosePopup();
            }
        }

        /// <summary>
        /// Refilters the history only after a keystroke raised _updateSearchHistory. CanExecute
        /// needs at least two characters, so a one-letter text leaves the flag set and the next
        /// change tries again.
        /// </summary>
        private void MapSearchPopup_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            if(_updateSearchHistory == true && e.NewValue != null && RecentSearchCommand.CanExecute(null))
            {
                RecentSearchCommand.Execute((e.NewValue).ToString());
                _updateSearchHistory = false;
            }
        }

        #endregion Event Handlers
    }

    /// <summary>
    /// Raised in this control only by FitCommand and CenterCommand.
    /// </summary>
    public class NavigateMapRequestEventArgs : EventArgs
    {
        public enum NavigationType
        {
            /// <summary>
            /// Sent for a Coordinate passed to FitCommand.
            /// </summary>
            Fit,
            /// <summary>
            /// Sent for a Coordinate passed to CenterCommand, as Enter does with the highlighted
            /// result's Location.
            /// </summary>
            Center,
            /// <summary>
            /// Sent when a search result goes to FitCommand, as a click on a result does.
            /// </summary>
            FitOnBounds
        }

        public Coordinate Location;
        public NavigationType Type;
        /// <summary>
        /// Filled only for FitOnBounds and left at 0 for Fit and Center.
        /// </summary>
        public double BBoxRadius;
    }

    public class ShowSearchResultsEventArgs: EventArgs
    {
        /// <summary>
        /// The list returned by PerformSearch; its items are the same ones copied into
        /// SearchResults.
        /// </summary>
        public List<MapLocalSearchResultData> SearchResults;
    }
}
