/*
 * Shows which purchasable features the current user has, grouped into five category lists built
 * once in the constructor, and lets the user ask sales to make contact.
 * ShowSalesContactInfoCommand reveals the contact form and is enabled only while the form is
 * hidden. RequestSalesContactCommand is enabled while the embedded
 * RequestSalesContactInfoViewModel reports IsValid. A successful send sets
 * IsContactRequestSubmitted, hides the form and shows a confirmation message. Each entry's
 * purchased state is read live from the user's permissions rather than stored here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class PurchasedFeaturesViewModel : BaseDialogViewModel
    {
        /// <summary>
        /// Resolves UserSession and IQueryService anew on each send.
        /// </summary>
        private readonly IUnityContainer _container;
        /// <summary>
        /// Named after this type in the constructor and passed to the server-exception handler when
        /// a request fails.
        /// </summary>
        private readonly ICustomLogger _logger;
        private RequestSalesContactInfoViewModel _requestSalesContactInfoViewModel;
        private bool _showContactInfoEntryForm;
        private bool _isContactRequestSubmitted;

        public PurchasedFeaturesViewModel(
            IUnityContainer container, 
            ICustomLogger logger,
            RequestSalesContactInfoViewModel requestSalesContactInfoViewModel)
            : base(
                new TitleViewModel
                {
                    Icon = PurchasedFeaturesView.NotPurchasedIcon,
                    Title = PurchasedFeaturesView.PurchasedOptionsTitle
                })
        {
            _container = container;
            _logger = logger;

            _logger.SetLoggerName(GetType());
            // The sub view model is assigned before the commands are built, because
            // RequestSalesContactCanExecute reads it.
            RequestSalesContactInfoViewModel = requestSalesContactInfoViewModel;

            PopulatePurchasableFeaturesLists();

            ShowSalesContactInfoCommand = new DelegateCommandEx(
                ShowSalesContactInfoExecute, ShowSalesContactInfoCanExecute, true);

            RequestSalesContactCommand = new DelegateCommandEx(
                RequestSalesContactExecute, RequestSalesContactCanExecute, true);
        }

        /// <summary>
        /// The five lists are created and filled only by PopulatePurchasableFeaturesLists. As
        /// auto-properties, they raise no change notification when replaced.
        /// </summary>
        public List<PurchasableFeatureViewModel> AdvancedGeneral { get; set; }
        public List<PurchasableFeatureViewModel> AdvancedRouting { get; set; }
        public List<PurchasableFeatureViewModel> AdvancedMapEditing { get; set; }
        public List<PurchasableFeatureViewModel> InsightEnterprise { get; set; }
        public List<PurchasableFeatureViewModel> MobileProductivity { get; set; }

        /// <summary>
        /// Raises PropertyChanged only when a different instance is assigned.
        /// </summary>
        public RequestSalesContactInfoViewModel RequestSalesContactInfoViewModel
        {
            get { return _requestSalesContactInfoViewModel; }
            set
            {
                if (!ReferenceEquals(_requestSalesContactInfoViewModel, value))
                {
                    _requestSalesContactInfoViewModel = value;
                    OnPropertyChanged("RequestSalesContactInfoViewModel");
                }
            }
        }

        /// <summary>
        /// Raises PropertyChanged only on a real change; its value alone decides
        /// ShowSalesContactInfoCanExecute.
        /// </summary>
        public bool ShowContactInfoEntryForm
        {
            get { return _showContactInfoEntryForm; }
            set
            {
                if (value != _showContactInfoEntryForm)
                {
                    _showContactInfoEntryForm = value;
                    OnPropertyChanged("ShowContactInfoEntryForm");
                }
            }
        }

        /// <summary>
        /// Becomes true after a successful request; nothing in this class sets it back to false.
        /// </summary>
        public bool IsContactRequestSubmitted
        {
            get { return _isContactRequestSubmitted; }
            set
            {
                if (value != _isContactRequestSubmitted)
                {
                    _isContactRequestSubmitted = value;
                    OnPropertyChanged("IsContactRequestSubmitted");
                }
            }
        }

        public ICommand ShowSalesContactInfoCommand { get; set; }

        public ICommand RequestSalesContactCommand { get; set; }

        #region Private Methods

        /// <summary>
        /// Recreates every list and fills it in a fixed order, which is the order in which entries
        /// appear. AdvancedGeneral gets 13 features, AdvancedRouting 22, AdvancedMapEditing 4,
        /// InsightEnterprise 3 and MobileProductivity 6. Regrouping a feature means moving its Add
        /// call to another list.
        /// </summary>
        private void PopulatePurchasableFeaturesLists()
        {
            AdvancedGeneral = new List<PurchasableFeatureViewModel>();
            AdvancedRouting = new List<PurchasableFeatureViewModel>();
            AdvancedMapEditing = new List<PurchasableFeatureViewModel>();
            InsightEnterprise = new List<PurchasableFeatureViewModel>();
            MobileProductivity = new List<PurchasableFeatureViewModel>();

            AdvancedGeneral.Add(CreateViewModel(PurchasableFeaturesEx.BulkAssignment));
            AdvancedGeneral.Add(CreateViewModel(PurchasableFeaturesEx.CreateMultipleVehicleTypes));
            AdvancedGeneral.Add(CreateViewModel(PurchasableFeaturesEx.DeviceLogs));
            
            AdvancedGeneral.Add(CreateViewModel(PurchasableFeaturesEx.DirectConnect));
            AdvancedGeneral.Add(CreateViewModel(PurchasableFeaturesEx.DirectMessaging));
            AdvancedGeneral.Add(CreateViewModel(PurchasableFeaturesEx.DownloadMobileAnalyticsReports));   
            AdvancedGeneral.Add(CreateViewModel(PurchasableFeaturesEx.DuplicateRunOrRouteAndMap));
            AdvancedGeneral.Add(CreateViewModel(PurchasableFeaturesEx.DynamicRerouting));  
            AdvancedGeneral.Add(CreateViewModel(PurchasableFeaturesEx.EnhancedCancelledItemReassignment));
            AdvancedGeneral.Add(CreateViewModel(PurchasableFeaturesEx.EventScheduling));
            AdvancedGeneral.Add(CreateViewModel(PurchasableFeaturesEx.ExcelImportExport));
            AdvancedGeneral.Add(CreateViewModel(PurchasableFeaturesEx.GlobalHoldLocations));
            AdvancedGeneral.Add(CreateViewModel(PurchasableFeaturesEx.InsightsForInternalUsers));
           
            AdvancedRouting.Add(CreateViewModel(PurchasableFeaturesEx.MultipleWorkingTimeSegments));
            AdvancedRouting.Add(CreateViewModel(PurchasableFeaturesEx.SynchronizedStartTimes));
            AdvancedRouting.Add(CreateViewModel(PurchasableFeaturesEx.AvoidFreeways));
            AdvancedRouting.Add(CreateViewModel(PurchasableFeaturesEx.RepairDispatch));
            AdvancedRouting.Add(CreateViewModel(PurchasableFeaturesEx.NearestUnrouted));
            AdvancedRouting.Add(CreateViewModel(PurchasableFeaturesEx.SequenceConstraints));
            AdvancedRouting.Add(CreateViewModel(PurchasableFeaturesEx.GlobalStopSequence));
            AdvancedRouting.Add(CreateViewModel(PurchasableFeaturesEx.InterleavedManualAndAutoSequence));
            AdvancedRouting.Add(CreateViewModel(PurchasableFeaturesEx.LateAssemblyPickup));
            AdvancedRouting.Add(CreateViewModel(PurchasableFeaturesEx.NonEssentialGeographyFields));
            AdvancedRouting.Add(CreateViewModel(PurchasableFeaturesEx.ProductInfo));
            AdvancedRouting.Add(CreateViewModel(PurchasableFeaturesEx.VehicleType3D));
            AdvancedRouting.Add(CreateViewModel(PurchasableFeaturesEx.AdvancedMultisave));
            AdvancedRouting.Add(CreateViewModel(PurchasableFeaturesEx.ManualAndAuto));
            AdvancedRouting.Add(CreateViewModel(PurchasableFeaturesEx.InventoryVisibilityLimitSelection));
            AdvancedRouting.Add(CreateViewModel(PurchasableFeaturesEx.RouteThroughSequence));
            AdvancedRouting.Add(CreateViewModel(PurchasableFeaturesEx.ClosedAreas));
            AdvancedRouting.Add(CreateViewModel(PurchasableFeaturesEx.ConnectToRouteAndDeliver));
            AdvancedRouting.Add(CreateViewModel(PurchasableFeaturesEx.Intermodal));
            AdvancedRouting.Add(CreateViewModel(PurchasableFeaturesEx.LockingConstraints));
            AdvancedRouting.Add(CreateViewModel(PurchasableFeaturesEx.RoutingGoals));
            AdvancedRouting.Add(CreateViewModel(PurchasableFeaturesEx.EntirePickups));

            AdvancedMapEditing.Add(CreateViewModel(PurchasableFeaturesEx.BasicMapEditTools));
            AdvancedMapEditing.Add(CreateViewModel(PurchasableFeaturesEx.BasicStreetTools));
            AdvancedMapEditing.Add(CreateViewModel(PurchasableFeaturesEx.AdvancedStreetEditing));
            AdvancedMapEditing.Add(CreateViewModel(PurchasableFeaturesEx.PolygonDrawingTools));

            InsightEnterprise.Add(CreateViewModel(PurchasableFeaturesEx.InsightEnterpriseStops));
            InsightEnterprise.Add(CreateViewModel(PurchasableFeaturesEx.InsightEnterpriseVehicles));
            InsightEnterprise.Add(CreateViewModel(PurchasableFeaturesEx.InsightEnterpriseRuns));

            MobileProductivity.Add(CreateViewModel(PurchasableFeaturesEx.Messaging));
            MobileProductivity.Add(CreateViewModel(PurchasableFeaturesEx.Forms));
            MobileProductivity.Add(CreateViewModel(PurchasableFeaturesEx.NearMe));
            MobileProductivity.Add(CreateViewModel(PurchasableFeaturesEx.Map));
            MobileProductivity.Add(CreateViewModel(PurchasableFeaturesEx.EnhancedSite));
            MobileProductivity.Add(CreateViewModel(PurchasableFeaturesEx.BasicSite));
        }

        /// <summary>
        /// Each entry wraps only the feature value; its purchase state is computed by the wrapper
        /// when read.
        /// </summary>
        private PurchasableFeatureViewModel CreateViewModel(PurchasableFeaturesEx feature)
        {
            return new PurchasableFeatureViewModel(feature);
        }

        /// <summary>
        /// Executes the command that sets up and submits a request for more information from sales.
        /// </summary>
        /// <param name="o"></param>
        private void RequestSalesContactExecute(object o)
        {
            // The new, empty info object is passed to the form's PrepareItem. It is then wrapped
            // in the request together with the current session's Guid.
            var contactInfo = new RequestSalesContactInfo();
            RequestSalesContactInfoViewModel.PrepareItem(contactInfo);

            var request = new RequestSalesContactRequest(
                new SessionHeader { SessionGuid = _container.Resolve<UserSession>().Guid }, contactInfo);

            // The session and query service are resolved outside the try block, so only failures
            // of the RequestSalesContact call itself reach the handler below.
            var queryService = _container.Resolve<IQueryService>();

            // On success, the confirmation text is set before the flags. Hiding the form lets
            // ShowSalesContactInfoCanExecute return true again. On any exception the flags stay as
            // they were, so the form remains open for another attempt, and
            // ServiceTool.HandleServerException reports the error under the failure title.
            try
            {
                queryService.RequestSalesContact(request);
                ValidationInfoString = ProjectResources.RequestSalesContactSubmittedMessage;
                IsContactRequestSubmitted = true;
                ShowContactInfoEntryForm = false;
            }
            catch (Exception e)
            {
                ServiceTool.HandleServerException(e, "RequestSalesContact",
                    ProjectResources.RequestSalesContactFailedTitle, _logger, true);
            }
        }

        /// <summary>
        /// Defines whether the command that sets up and submits a request for more information from sales should execute.
        /// </summary>
        /// <param name="o"></param>
        private bool RequestSalesContactCanExecute(object o)
        {
            // Enablement follows only the form's IsValid; whether a request was already submitted
            // is not checked.
            return RequestSalesContactInfoViewModel.IsValid;
        }

        /// <summary>
        /// Executes the command that displays the form for submission of a request for more feature info from sales. 
        /// </summary>
        /// <param name="o"></param>
        private void ShowSalesContactInfoExecute(object o)
        {
            // Only reveals the form; IsContactRequestSubmitted is left as it is.
            ShowContactInfoEntryForm = true;
        }

        /// <summary>
        /// Defines whether the command that displays the form for submission of a request for more feature info from sales should execute.
        /// </summary>
        /// <param name="o"></param>
        private bool ShowSalesContactInfoCanExecute(object o)
        {
            // Disabled while the form is shown, so the form cannot be opened again while it is
            // open.
            return !ShowContactInfoEntryForm;
        }

        #endregion
    }
}
