/*
 * Dialog view model for editing the current service location's address and geocoding it. Setup
 * must run first: it takes the focused location, subscribes to the map's address-standardization
 * event and fills the address editor. An address can also come from pasted text, which a Bing
 * geocoder parses, or from that map event, and either way it is marked as changed. The Geocode
 * command prepares the focused location's address, starts a Fenrario street lookup capped at one
 * candidate and closes at once. On completion, the first candidate's coordinate and quality are
 * stored on the location and a content-changed notification is raised.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Events;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Resources;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.ViewModels
{
    public class CurrentServiceLocationAddressEditViewModel : BaseGeocoderSubViewModel, IDialogViewModel
    {        
        private readonly UserMessageService _userMessageService;        
        private readonly FenrarioBackgroundGeocoder _fenrarioGeocoder;        
        private readonly BingBackgroundGeocoder _bingGeocoder;
        private readonly ObservableCollection<IGeocodeCandidate> _geocodeCandidateList;
        /// <summary>
        /// Set when the unsaved-changes question is asked and cleared again only on a No answer, so
        /// after a Yes a later button close skips the question.
        /// </summary>
        private bool _unsavedChangesWarningDisplayed;
        /// <summary>
        /// True only while CloseFromButtonCommandExecute runs, so CloseCommandExecute can tell a
        /// button close apart.
        /// </summary>
        private bool _closingFromButton;

        public IAddressViewModel AddressViewModel { get; set; }

        public CurrentServiceLocationAddressEditViewModel(IUnityContainer container
                                                        , IAddressViewModel addressViewModel
                                                        , ITitleViewModel titleInfo
                                                        , UserMessageService userMessageService
                                                        , ICustomLogger logger
                                                        , GeocoderViewSettings viewSettings)
            : base(logger, titleInfo, viewSettings)
        {
            AddressViewModel = addressViewModel;
            GeocodeCommand = new DelegateCommandEx(GeocodeServiceLocationAddressExecute, GeocodeServiceLocationAddressCanExecute);
            Close = new DelegateCommandEx(CloseFromButtonCommandExecute, CloseCommandCanExecute);
            PasteCommand = new DelegateCommandEx(PasteCommandExecute, PasteCommandCanExecute);
            TitleInfo.Title = ProjectResources.ServiceLocationAddressEditTitle;
            _userMessageService = userMessageService;
            _geocodeCandidateList = new ObservableCollection<IGeocodeCandidate>();        

            // Serves the Geocode command: no POI candidates and at most one street candidate,
            // written into _geocodeCandidateList, whose first entry OnRetrieveCompleted reads.
            _fenrarioGeocoder = container.Resolve<FenrarioBackgroundGeocoder>();
            _fenrarioGeocoder.StreetCandidates = _geocodeCandidateList;
            _fenrarioGeocoder.RetrieveCompleted += OnRetrieveCompleted;            
            _fenrarioGeocoder.MaxPOICandidates = 0;
            _fenrarioGeocoder.MaxStreetCandidates = 1;

            // Used only to parse pasted text, keeping one candidate with its parsed query address
            // in a private collection that OnStandardizeBingAddressCompleted reads.
            _bingGeocoder = container.Resolve<BingBackgroundGeocoder>();
            _bingGeocoder.RetrieveParsedQueryAddress = true;
            _bingGeocoder.MaxCandidates = 1;
            _bingGeocoder.GeocodeCandidates = new ObservableCollection<IGeocodeCandidate>();
            _bingGeocoder.RetrieveCompleted += OnStandardizeBingAddressCompleted;

            _logger.SetLoggerName(GetType());
        }
              
        /// <summary>
        /// Must run before any command is used, because it sets the location, list and map view
        /// models the handlers depend on.
        /// </summary>
        public void Setup(ServiceLocationEntityListViewModel locationViewModel)
        {
            ServiceLocationViewModel = locationViewModel;
            CurrentServiceLocation = ServiceLocationViewModel.FocusedItem;
            WebBrowserMapViewModel = ServiceLocationViewModel.WebBrowserMapViewModel;
            WebBrowserMapViewModel.StandardizeAddressCompletedEvent += OnStandardizeGoogleAddressCompleted;
            Populate(CurrentServiceLocation);
            // Reset after populating so the dialog opens with nothing to geocode and
            // GeocodeCommand cannot execute.
            AddressViewModel.HasUnsavedChanges = false;
        }

        public void Populate(ServiceLocation item)
        {
            // A null item shows an empty address that is attached to no location.
            if (item == null)
            {
                AddressViewModel.Populate(new Address());
            }
            else
            {
                // A location without an address gets a new one, so edits have an object to go
                // into.
                if (item.Address == null) item.Address = new Address();
                AddressViewModel.Populate(item.Address);
            }

        }

        public void Prepare(ServiceLocation item)
        {
            if (item.Address == null) item.Address = new Address();
            AddressViewModel.Prepare(item.Address);
        }

        public ICommand PasteCommand { get; private set; }

        public ICommand GeocodeCommand { get; private set; }

        public ICommand Close { get; private set; }

        public event Action<object> RequestClose;

        public bool HasSavePermission
        {
            get { return GetSavePermission(); }
        }

        /// <summary>
        /// Returns true here; when an override returns false, closing never asks about unsaved
        /// changes.
        /// </summary>
        protected virtual bool GetSavePermission()
        {
            return true;
        }

        private bool GeocodeServiceLocationAddressCanExecute(object o)
        {
            return AddressViewModel.HasUnsavedChanges;
        }

        private void GeocodeServiceLocationAddressExecute(object o)
        {            
            // Prepares the list's focused item, while the lookup below works on the
            // CurrentServiceLocation taken in Setup.
            Prepare(ServiceLocationViewModel.FocusedItem);
            GeocodeAddressChanges();
            // Close is requested right after the lookup starts, and OnRetrieveCompleted applies
            // the result later.
            if (RequestClose != null)
                RequestClose(o);
        }

        private bool CloseCommandCanExecute(object o)
        {
            return true;
        }

        private void CloseFromButtonCommandExecute(object o)
        {
            _closingFromButton = true;
            CloseCommandExecute(o);
            _closingFromButton = false;
        }

        private void CloseCommandExecute(object o)
        {
            if (RequestClose != null)
            {
                // With unsaved changes the question is asked, unless this is a button close after
                // an earlier question was answered Yes.
                if (AddressViewModel.HasUnsavedChanges && HasSavePermission)
                {
                    if (!_closingFromButton || !_unsavedChangesWarningDisplayed)
                    {
                        _unsavedChangesWarningDisplayed = true;
                        if (_userMessageService.AskQuestion(ProjectResources.AreYouSureYouWantToCloseWithoutGeocodingMessage) == MessageBoxResult.No)
                        {
                            _unsavedChangesWarningDisplayed = false;
                            // Answering No keeps the dialog open and also skips the unsubscribe
                            // and Dispose below.
                            return;
                        }
                    }
                }

                RequestClose(o);
            }
            // Runs after RequestClose, or when no handler is attached, so the dialog stops
            // receiving map standardization results.
            WebBrowserMapViewModel.StandardizeAddressCompletedEvent -= OnStandardizeGoogleAddressCompleted;            
            base.Dispose();
        }

        private bool PasteCommandCanExecute(object o)
        {
            return Clipboard.ContainsText();
        }

        private void PasteCommandExecute(object o)
        {
            var text = Clipboard.GetText();
            // Empty or whitespace text is ignored; otherwise the parsed result arrives in
            // OnStandardizeBingAddressCompleted.
            if (!string.IsNullOrWhiteSpace(text))
            {
                _bingGeocoder.QueryAddressString = text;
                _bingGeocoder.RetrieveCandidatesAsync();
            }
        }

        private void GeocodeAddressChanges()
        {
            // Cleared first so OnRetrieveCompleted sees only this lookup's candidate.
            _geocodeCandidateList.Clear();
            _fenrarioGeocoder.CurrentServiceLocation = CurrentServiceLocation;
            _fenrarioGeocoder.RetrieveCandidatesAsync();
        }

        private void OnRetrieveCompleted(object sender, EventArgs args)
        {
            var location = CurrentServiceLocation;
            // Only a first candidate that is a FenrarioGeocodeCandidate is applied; otherwise the
            // location keeps its coordinate and geocode fields.
            if (_geocodeCandidateList.Count > 0)
            {
                var fenrarioCandidate = _geocodeCandidateList[0] as FenrarioGeocodeCandidate;
                if (fenrarioCandidate != null)
                {      
                    location.GeocodeMethod = GeocodeMethod.AutomaticSoftware;
                    location.GeocodeAccuracy = fenrarioCandidate.GeocodeCandidate.Quality;
                    location.Coordinate = fenrarioCandidate.Coordinate;
                }
            }
            // Raised whether or not a candidate was applied, with re-geocoding requested for any
            // handler that reads RegeocodeServiceLocation.
            var options = new NavigateMapEventOption
            {
                ChangeMapViewport = true,
                ClearCandidatesMarker = true,
                ChangeCurrentServiceLocation = true,
                RegeocodeServiceLocation = true
            };
            ServiceLocationViewModel.FireCurrentServiceLocationContentChanged(options);
        }

        private void OnStandardizeGoogleAddressCompleted(object sender, EventArgs e)
        {
            var args = e as StandardizeAddressEventArgs;
            // Events that do not carry StandardizeAddressEventArgs are ignored without a message.
            if (args == null) return;
            var address = args.StandardizedAddress;

            if (address == null)
            {
                _userMessageService.ShowErrorMessage(ProjectResources.AddressParseError);
                return;
            }

            AddressViewModel.Populate(address);
            // Marking the address as changed lets GeocodeCommand execute.
            AddressViewModel.HasUnsavedChanges = true;
        }

        private void OnStandardizeBingAddressCompleted(object sender, EventArgs e)
        {
            // No candidate, or a candidate without a parsed query address, is reported as a parse
            // error and leaves the editor unchanged.
            if (_bingGeocoder.GeocodeCandidates.Count == 0 || _bingGeocoder.GeocodeCandidates[0].QueryAddress == null)
            {
                _userMessageService.ShowErrorMessage(ProjectResources.AddressParseError);
                return;
            }

            AddressViewModel.Populate(_bingGeocoder.GeocodeCandidates[0].QueryAddress);
            AddressViewModel.HasUnsavedChanges = true;
        }
    }
}
