/*
 * Base view model for a grid of geocode candidates. It holds the full candidate list and the
 * subset the user has selected, and exposes commands that show or hide candidates on the map, fit
 * or center the map on them, or make a candidate the current service location. Each command builds
 * ChangeVisibilityEventArgs and/or NavigateMapEventArgs and passes them to the inherited
 * ChangeVisibility and Navigate methods. It mirrors visibility into UnboundedColumnData by row
 * index, raises CandidateVisibilityChanged and ends by clearing the selection. Most commands act
 * on the first selected candidate and are enabled only while a selection exists. Several also
 * depend on IsPurchased, which subclasses override.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Events;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Persistence;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.ViewModels
{
    public abstract class BaseGeocoderCandidateListViewModel : BaseGeocoderSubViewModel
    {
        private ObservableCollection<IGeocodeCandidate> _geocodeCandidateList;
        private ObservableCollection<IGeocodeCandidate> _selectedGeocodeCandidateList;

        protected readonly IUnityContainer _container;

        /// <summary>
        /// Raised after every single-row or all-row visibility toggle. It is raised even when the
        /// candidate was not found in the list, so listeners should re-read UnboundedColumnData
        /// rather than assume a row changed.
        /// </summary>
        public event EventHandler CandidateVisibilityChanged;

        /// <summary>
        /// The change notification fires only when a different collection instance is assigned.
        /// Adding or removing items in the existing collection reaches the grid through the
        /// collection's own notifications instead.
        /// </summary>
        public ObservableCollection<IGeocodeCandidate> GeocodeCandidateList
        {
            get { return _geocodeCandidateList; }
            set
            {
                if (_geocodeCandidateList != value)
                {
                    _geocodeCandidateList = value;
                    OnPropertyChanged("GeocodeCandidateList");
                }
            }
        }

        /// <summary>
        /// The instance created in the constructor is only cleared in place here, so bindings
        /// follow its collection-changed notifications rather than this property's change event.
        /// </summary>
        public ObservableCollection<IGeocodeCandidate> SelectedGeocodeCandidateList
        {
            get { return _selectedGeocodeCandidateList; }
            private set
            {
                if (_selectedGeocodeCandidateList != value)
                {
                    _selectedGeocodeCandidateList = value;
                    OnPropertyChanged("SelectedGeocodeCandidateList");
                }
            }
        }

        // A set of data used to populate the content of the unbounded columns in the DXGrid
        public List<bool> UnboundedColumnData { get; set; }

        /// <summary>
        /// All command properties are assigned once, in InitializeCommands, during construction.
        /// </summary>
        public ICommand FitCandidateOnMapCommand { get; private set; }
        public ICommand FitCandidateWithCurrentLocationOnMapCommand { get; private set; }
        public ICommand FitCandidateWithOtherCandidatesCommand { get; private set; }
        public ICommand CenterCandidateOnMapCommand { get; private set; }
        public override ICommand GeocodeHereCommand { get; protected set; }
        public override ICommand GeocodeHereAndSaveCommand { get; protected set; }
        public ICommand ShowCandidateOnMapCommand { get; private set; }
        public ICommand ShowAllCandidatesCommand { get; private set; }
        public ICommand HideCandidateOnMapCommand { get; private set; }
        public ICommand HideAllCandidatesCommand { get; private set; }

        /// <summary>
        /// Both collections are created before InitializeCommands. The can-execute delegates read
        /// their Count, and the list commands iterate them, so neither may be null once commands
        /// exist.
        /// </summary>
        protected BaseGeocoderCandidateListViewModel(IUnityContainer container, ICustomLogger logger, GeocoderViewSettings viewSettings) :
            base(logger, viewSettings)
        {
            _container = container;

            _geocodeCandidateList = new ObservableCollection<IGeocodeCandidate>();

            _selectedGeocodeCandidateList = new ObservableCollection<IGeocodeCandidate>();

            InitializeCommands();
        }

        /// <summary>
        /// Subclasses subscribe this handler to candidate retrieval. When retrieval finishes, every
        /// candidate is shown and its row ticked, but only if the feature is purchased.
        /// </summary>
        protected void OnGeocoderRetrieveCompleted(object sender, EventArgs args)
        {
            if (IsPurchased && ShowAllCandidatesCommand.CanExecute(null))
            {
                ShowAllCandidatesCommand.Execute(null);
            }
        }

        /// <summary>
        /// The purchase gate defaults to enabled. It controls fitting with the current location,
        /// fitting with all candidates, showing all candidates, and the automatic show after
        /// retrieval.
        /// </summary>
        protected virtual bool IsPurchased
        {
            get { return true; }
        }

        private void InitializeCommands()
        {
            FitCandidateOnMapCommand = new DelegateCommandEx(FitCandidateOnMapExecute, FitCandidateOnMapCanExecute, _logger, true);
            FitCandidateWithCurrentLocationOnMapCommand = new DelegateCommandEx(FitCandidateWithCurrentLocationOnMapExecute, FitCandidateWithCurrentLocationOnMapCanExecute, _logger, true);
            FitCandidateWithOtherCandidatesCommand = new DelegateCommandEx(FitCandidateWithOtherCandidatesExecute, FitCandidateWithOtherCandidatesCanExecute, _logger, true);
            CenterCandidateOnMapCommand = new DelegateCommandEx(CenterCandidateOnMapExecute, CenterCandidateOnMapCanExecute, _logger, true);
            ShowCandidateOnMapCommand = new DelegateCommandEx(ShowCandidateOnMapExecute, ShowCandidateOnMapCanExecute, _logger, true);
            ShowAllCandidatesCommand = new DelegateCommandEx(ShowAllCandidateExecute, ShowAllCandidateCanExecute, _logger, true);
            HideCandidateOnMapCommand = new DelegateCommandEx(HideCandidateOnMapExecute, HideCandidateOnMapCanExecute, _logger, true);
            HideAllCandidatesCommand = new DelegateCommandEx(HideAllCandidatesExecute, HideAllCandidatesCanExecute, _logger, true);
            GeocodeHereCommand = new DelegateCommandEx(GeocodeHereExecute, GeocodeHereCanExecute, _logger, true);
            GeocodeHereAndSaveCommand = new DelegateCommandEx(GeocodeHereAndSaveExecute, GeocodeHereAndSaveCanExecute, _logger, true);
        }

        /// <summary>
        /// This is the shared enabling rule for every command that reads
        /// SelectedGeocodeCandidateList[0].
        /// </summary>
        private bool HasCandidatesSelected()
        {
            return SelectedGeocodeCandidateList.Count > 0;
        }

        /// <summary>
        /// Shows the first selected candidate, ticks its row and fits the map to that single point.
        /// </summary>
        private void FitCandidateOnMapExecute()
        {
            ChangeVisibilityEventArgs evArgs = new ChangeVisibilityEventArgs();

            // This command checks for an empty selection itself and then returns without clearing
            // the selection or raising any event.
            if (!SelectedGeocodeCandidateList.Any())
            {
                return;
            }

            evArgs.Add(SelectedGeocodeCandidateList[0], Events.Visibility.Show);
            ChangeVisibility(evArgs);
            ToggleVisibilityCheckbox(SelectedGeocodeCandidateList[0], Events.Visibility.Show);

            NavigateMapEventArgs navArgs = new NavigateMapEventArgs(NavigateMapEventArgs.NavigationType.Fit);
            navArgs.GeocodePoints.Add(SelectedGeocodeCandidateList[0]);
            Navigate(navArgs);
            SelectedGeocodeCandidateList.Clear();
        }

        private bool FitCandidateOnMapCanExecute()
        {
            return HasCandidatesSelected();
        }

        /// <summary>
        /// Reads the first selected candidate without checking, relying on the can-execute rule
        /// that a selection exists. The fit covers two points: the current service location and the
        /// candidate.
        /// </summary>
        private void FitCandidateWithCurrentLocationOnMapExecute()
        {
            ChangeVisibilityEventArgs evArgs = new ChangeVisibilityEventArgs();
            evArgs.Add(SelectedGeocodeCandidateList[0], Events.Visibility.Show);
            ChangeVisibility(evArgs);
            ToggleVisibilityCheckbox(SelectedGeocodeCandidateList[0], Events.Visibility.Show);

            NavigateMapEventArgs navArgs = new NavigateMapEventArgs(NavigateMapEventArgs.NavigationType.Fit);
            navArgs.GeocodePoints.Add(CurrentServiceLocation);
            navArgs.GeocodePoints.Add(SelectedGeocodeCandidateList[0]);
            Navigate(navArgs);
            SelectedGeocodeCandidateList.Clear();
        }

        private bool FitCandidateWithCurrentLocationOnMapCanExecute()
        {
            return HasCandidatesSelected() && IsPurchased;
        }

        /// <summary>
        /// Works on the whole candidate list rather than the selection. For example, with three
        /// candidates the fit covers four points: the current location first, then the three
        /// candidates. All rows are ticked, and the selection is still cleared.
        /// </summary>
        private void FitCandidateWithOtherCandidatesExecute()
        {
            ChangeVisibilityEventArgs evArgs = new ChangeVisibilityEventArgs();

            foreach (IGeocodeCandidate candidate in GeocodeCandidateList)
            {
                evArgs.Add(candidate, Events.Visibility.Show);
            }

            ChangeVisibility(evArgs);
            ToggleVisibilityCheckbox(Events.Visibility.Show);

            NavigateMapEventArgs navArgs = new NavigateMapEventArgs(NavigateMapEventArgs.NavigationType.Fit);
            navArgs.GeocodePoints.Add(CurrentServiceLocation);
            navArgs.GeocodePoints.AddRange(GeocodeCandidateList);
            Navigate(navArgs);
            SelectedGeocodeCandidateList.Clear();
        }

        /// <summary>
        /// Enabled with nothing selected, as long as at least one candidate exists and the feature
        /// is purchased.
        /// </summary>
        private bool FitCandidateWithOtherCandidatesCanExecute()
        {
            return GeocodeCandidateList.Count > 0 && IsPurchased;
        }

        /// <summary>
        /// Same steps as fitting the first selected candidate, but with NavigationType.Center on
        /// one point, so the map is centered on the candidate instead of fitted to it.
        /// </summary>
        private void CenterCandidateOnMapExecute()
        {
            ChangeVisibilityEventArgs evArgs = new ChangeVisibilityEventArgs();
            evArgs.Add(SelectedGeocodeCandidateList[0], Events.Visibility.Show);
            ChangeVisibility(evArgs);
            ToggleVisibilityCheckbox(SelectedGeocodeCandidateList[0], Events.Visibility.Show);

            NavigateMapEventArgs navArgs = new NavigateMapEventArgs(NavigateMapEventArgs.NavigationType.Center);
            navArgs.GeocodePoints.Add(SelectedGeocodeCandidateList[0]);
            Navigate(navArgs);
            SelectedGeocodeCandidateList.Clear();
        }

        private bool CenterCandidateOnMapCanExecute()
        {
            return HasCandidatesSelected();
        }

        /// <summary>
        /// Only a FenrarioGeocodeCandidate carries a quality; any other implementation of
        /// IGeocodeCandidate is reported as Unknown.
        /// </summary>
        private static GeocodeAccuracy GetGeocodeAccuracy(IGeocodeCandidate candidate)
        {
            var fenrarioCandidate = candidate as FenrarioGeocodeCandidate;
            return fenrarioCandidate != null
                ? fenrarioCandidate.GeocodeCandidate.Quality
                : GeocodeAccuracy.Unknown;
        }

        private void GeocodeHereExecute()
        {
            Geocode(false);
        }

        private bool GeocodeHereCanExecute()
        {
            return HasCandidatesSelected();
        }

        private void GeocodeHereAndSaveExecute()
        {
            Geocode(true);
        }

        private bool GeocodeHereAndSaveCanExecute()
        {
            return HasCandidatesSelected();
        }

        /// <summary>
        /// Makes the first selected candidate's coordinate the current service location. The
        /// options move the viewport, keep the candidate markers, switch the current location and
        /// skip re-geocoding it. The save flag is the only difference between the two geocode
        /// commands.
        /// </summary>
        private void Geocode(bool save)
        {
            IGeocodeCandidate candidate = SelectedGeocodeCandidateList[0];

            NavigateMapEventOption mapOption = new NavigateMapEventOption
            {
                ChangeMapViewport = true,
                ClearCandidatesMarker = false,
                ChangeCurrentServiceLocation = true,
                RegeocodeServiceLocation = false
            };

            GeocodeCurrentLocation(candidate.Coordinate, GeocodeMethod.Ignored, GetGeocodeAccuracy(candidate), mapOption, save);
            SelectedGeocodeCandidateList.Clear();
        }

        /// <summary>
        /// A non-null parameter is taken as a row index into GeocodeCandidateList; a null parameter
        /// means the first selected candidate.
        /// </summary>
        private void ShowCandidateOnMapExecute(object parameter)
        {
            ChangeVisibilityEventArgs evArgs = new ChangeVisibilityEventArgs();

            IGeocodeCandidate candidate;

            if (parameter != null)
            {
                // A parameter that is not a boxed int becomes -1 and is rejected below.
                int index = (parameter as int?).GetValueOrDefault(-1);

                // For example, index 5 with three candidates is logged and returns early, leaving
                // the selection and the checkboxes untouched.
                if (index < 0 || index >= GeocodeCandidateList.Count)
                {
                    _logger.LogError("An invalid index was provided! Unable to show the candidate", false);
                    return;
                }

                candidate = GeocodeCandidateList[index];
            }
            else
            {
                candidate = SelectedGeocodeCandidateList[0];
            }

            evArgs.Add(candidate, Events.Visibility.Show);
            ChangeVisibility(evArgs);
            ToggleVisibilityCheckbox(candidate, Events.Visibility.Show);
            SelectedGeocodeCandidateList.Clear();
        }

        /// <summary>
        /// Enabled only while a selection exists, even when an index parameter would name the row
        /// directly.
        /// </summary>
        private bool ShowCandidateOnMapCanExecute(object parameter)
        {
            return HasCandidatesSelected();
        }

        /// <summary>
        /// Marks every candidate as shown, then sets every checkbox entry to true.
        /// </summary>
        private void ShowAllCandidateExecute()
        {
            ChangeVisibilityEventArgs evArgs = new ChangeVisibilityEventArgs();
            foreach (IGeocodeCandidate candidate in GeocodeCandidateList)
            {
                evArgs.Add(candidate, Events.Visibility.Show);
            }

            ChangeVisibility(evArgs);
            ToggleVisibilityCheckbox(Events.Visibility.Show);
            SelectedGeocodeCandidateList.Clear();
        }

        private bool ShowAllCandidateCanExecute()
        {
            return IsPurchased;
        }

        /// <summary>
        /// Mirrors ShowCandidateOnMapExecute, with the same index and null-parameter rules, but
        /// hides the candidate.
        /// </summary>
        private void HideCandidateOnMapExecute(object parameter)
        {
            ChangeVisibilityEventArgs evArgs = new ChangeVisibilityEventArgs();

            IGeocodeCandidate candidate;

            if (parameter != null)
            {
                int index = (parameter as int?).GetValueOrDefault(-1);

                if (index < 0 || index >= GeocodeCandidateList.Count)
                {
                    _logger.LogError("An invalid index was provided! Unable to hide the candidate", false);
                    return;
                }

                candidate = GeocodeCandidateList[index];
            }
            else
            {
                candidate = SelectedGeocodeCandidateList[0];
            }

            evArgs.Add(candidate, Events.Visibility.Hide);
            ChangeVisibility(evArgs);
            ToggleVisibilityCheckbox(candidate, Events.Visibility.Hide);
            SelectedGeocodeCandidateList.Clear();
        }

        private bool HideCandidateOnMapCanExecute(object parameter)
        {
            return HasCandidatesSelected();
        }

        private void HideAllCandidatesExecute()
        {
            ChangeVisibilityEventArgs evArgs = new ChangeVisibilityEventArgs();
            foreach (IGeocodeCandidate candidate in GeocodeCandidateList)
            {
                evArgs.Add(candidate, Events.Visibility.Hide);
            }

            ChangeVisibility(evArgs);
            ToggleVisibilityCheckbox(Events.Visibility.Hide);
            SelectedGeocodeCandidateList.Clear();
        }

        /// <summary>
        /// Always enabled. With an empty list it only resets the checkbox data, raises the event
        /// and clears the selection.
        /// </summary>
        private bool HideAllCandidatesCanExecute()
        {
            return true;
        }

        /// <summary>
        /// Finds the row by the candidate's position in GeocodeCandidateList and writes that slot
        /// of UnboundedColumnData. This relies on the two lists sharing the same order and length.
        /// </summary>
        private void ToggleVisibilityCheckbox(IGeocodeCandidate candidate, Events.Visibility visibility)
        {
            int index = GeocodeCandidateList.IndexOf(candidate);
            if (index >= 0 && index < GeocodeCandidateList.Count)
            {
                UnboundedColumnData[index] = visibility == Events.Visibility.Show;
            }
            else
            {
                _logger.LogError("Unable to toggle the visibility column! Candidate was not found.", false);
            }

            if (CandidateVisibilityChanged != null)
                CandidateVisibilityChanged(this, new EventArgs());
        }

        /// <summary>
        /// Sets every entry of UnboundedColumnData, whatever its length, to the shown or hidden
        /// state. A null list is skipped, but the event is still raised.
        /// </summary>
        private void ToggleVisibilityCheckbox(Events.Visibility visibility)
        {
            if (UnboundedColumnData != null)
            {
                for (int i = 0; i < UnboundedColumnData.Count; i++)
                {
                    UnboundedColumnData[i] = visibility == Events.Visibility.Show;
                }
            }

            if (CandidateVisibilityChanged != null)
                CandidateVisibilityChanged(this, new EventArgs());
        }
    }
}
