/*
 * Shows one route note in a dialog. Populate copies the note's sender, message, image and
 * acknowledgement state into bindable properties, formats the timestamp in the region's default
 * time zone, and builds location, order or line-item descriptions according to the note's runtime
 * type. The constructor subscribes to EntitiesUpdatedEvent for route notes; when an update
 * contains the note on display, it calls Populate again. This is how the display reflects an
 * acknowledgement made through AcknowledgeRouteNoteCommand once that event arrives. OnDispose
 * removes the subscription.
 */
using System.Linq;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Base.TimeZone;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
  public class RouteNoteDetailViewModel : BaseDialogViewModel
  {
    #region Fields
    private string _sender;
    private string _message;
    private RouteNote _routeNote;
    private string _routeDesc;
    private string _dateSent;
    private bool _fromDriver;
    private byte[] _image;
    private readonly IRouteManipulationService _routeManipulationService;
    private readonly ICustomLogger _logger;
    private string _lineItemID;
    private string _orderID;
    private string _locationDesc;
    private bool _isLocationBaseNote;
    private bool _isOrderNote;
    private bool _isLineItemNote;
    private bool _hasImage;
    /// <summary>
    /// Kept so that OnDispose can unsubscribe the same Refresh handler.
    /// </summary>
    private IEventAggregator _eventAggregator;
    #endregion Fields


    #region Constructors

    public RouteNoteDetailViewModel(IEventAggregator eventAggregator, IRouteManipulationService routeManipulationService, ICustomLogger logger)
    {
      _routeManipulationService = routeManipulationService;
      _logger = logger;
      _logger.SetLoggerName(GetType());

      _eventAggregator = eventAggregator;
      _eventAggregator.GetEvent<EntitiesUpdatedEvent<RouteNote>>().Subscribe(Refresh);

      InitializeCommands();
    }
    #endregion Constructors

    #region Properties

    /// <summary>
    /// Raises no change notification; the view binds to the separate properties that Populate sets.
    /// </summary>
    public RouteNote RouteNote
    {
      get { return _routeNote; }
      set { _routeNote = value; }
    }

    public bool HasImage
    {
      get { return _hasImage; }
      set 
      { 
        _hasImage = value;
        OnPropertyChanged(nameof(HasImage));
      }
    }

    public bool IsLocationBaseNote
    {
      get { return _isLocationBaseNote; }
      set 
      { 
        _isLocationBaseNote = value;
        OnPropertyChanged(nameof(IsLocationBaseNote));
      }
    }

    public bool IsOrderNote
    {
      get { return _isOrderNote; }
      set 
      { 
        _isOrderNote = value;
        OnPropertyChanged(nameof(IsOrderNote));
      }
    }

    public bool IsLineItemNote
    {
      get { return _isLineItemNote; }
      set 
      { 
        _isLineItemNote = value;
        OnPropertyChanged(nameof(IsLineItemNote));
      }
    }

    public string LocationDescription
    {
      get { return _locationDesc; }
      set
      {
        _locationDesc = value;
        OnPropertyChanged(nameof(LocationDescription));
      }
    }

    public string OrderIdentifier
    {
      get { return _orderID; }
      set
      {
        _orderID = value;
        OnPropertyChanged(nameof(OrderIdentifier));
      }
    }

    public string LineItemIdentifier
    {
      get { return _lineItemID; }
      set
      {
        _lineItemID = value;
        OnPropertyChanged(nameof(LineItemIdentifier));
      }
    }

    public string RouteDescription
    {
      get { return _routeDesc; }
      set
      {
        _routeDesc = value;
        OnPropertyChanged(nameof(RouteDescription));
      }
    }

    public string Sender
    {
      get { return _sender; }
      set
      {
        _sender = value;
        OnPropertyChanged(nameof(Sender));
      }
    }
    
    public string Message
    {
      get { return _message; }
      set
      {
        _message = value;
        OnPropertyChanged(nameof(Message));
      }
    }

    public string DateSent
    {
      get { return _dateSent; }
      set
      {
        _dateSent = value;
        OnPropertyChanged(nameof(DateSent));
      }
    }

    public bool FromDriver
    {
      get { return _fromDriver; }
      set
      {
        _fromDriver = value;
        OnPropertyChanged(nameof(FromDriver));
      }
    }

    public byte[] Image
    {
      get { return _image; }
      set
      {
        _image = value;
        OnPropertyChanged(nameof(Image));
      }
    }

    #endregion Properties

    #region Methods

    /// <summary>
    /// Reads routeNote and routeNote.Route without null checks, and uses Route.StartTime.Value to
    /// build the route description.
    /// </summary>
    public void Populate(RouteNote routeNote)
    {
      RouteNote = routeNote;
      Sender = routeNote.Sender;
      Message = routeNote.Message;
      var defaultTimeZone = SingleRegionContext.Current.Region.Defaults.TimeZone.ToBaseWorldTimeZone();
      DateSent = defaultTimeZone.FormatDateTime(routeNote.Timestamp, true, null);
      FromDriver = routeNote.FromDriver;
      Image = routeNote.Image;
      // HasImage is true whenever image bytes are present, even if the array is empty.
      HasImage = routeNote.Image != null;
        
      RouteDescription = string.Format(ProjectResources.RouteDescriptionWithDateFormat, EntityDescriber.Describe(routeNote.Route, false), routeNote.Route.StartTime.Value.ToShortDateString());

      // Each type check is a separate if, so a note matching more than one of these types sets
      // every matching flag and description. The last matching assignment to LocationDescription
      // is the one kept.
      if (routeNote is ServiceableStopNote)
      {
        LocationDescription = string.Format(ProjectResources.ServiceableStopDescriptorCaption, routeNote.ServiceableStopNoteStopSequenceNumber, routeNote.Location.Identifier);
        IsLocationBaseNote = true;
      }

      if (routeNote is MidRouteDepotStopNote)
      {
        LocationDescription = string.Format(ProjectResources.MidRouteDepotDescriptorFormat, routeNote.Location.Description);
        IsLocationBaseNote = true;
      }

      if (routeNote is OrderNote)
      {
        OrderIdentifier = string.Format(ProjectResources.OrderDescriptorCaption, routeNote.OrderNoteOrderNumber, routeNote.Location.Identifier);
        IsOrderNote = true;
      }
      
      if (routeNote is LineItemNote)
      {
        LineItemIdentifier = string.Format(ProjectResources.LineItemDescriptorCaption, routeNote.LineItemNoteLineItemIdentifier);
        IsLineItemNote = true;
      }

      // Unacknowledged notes get the extra unacknowledged message in the title; acknowledged notes
      // get an empty string, so the marker disappears after a refreshed Populate.
      var title = string.Format(ProjectResources.RouteNoteDetailViewTitle, routeNote.IsAcknowledged ? string.Empty : ProjectResources.RouteNoteDetailViewUnacknowledgeNoteMessage);
      
      UpdateTitle(title);
    }


    protected override void OnDispose()
    {
      // Removes the handler subscribed in the constructor.
      _eventAggregator.GetEvent<EntitiesUpdatedEvent<RouteNote>>().Unsubscribe(Refresh);
      base.OnDispose();
    }
    #endregion Methods

    #region Commands

    public ICommand AcknowledgeRouteNoteCommand { get; private set; }

    private void InitializeCommands()
    {
      AcknowledgeRouteNoteCommand = new DelegateCommandEx(Acknowledge, CanAcknowledge, _logger, true);
    }

    /// <summary>
    /// Allowed only after a note has been loaded and while that note is still unacknowledged.
    /// </summary>
    private bool CanAcknowledge(object o)
    {
      return RouteNote != null && !RouteNote.IsAcknowledged;
    }

    private void Acknowledge(object o)
    {
      // Sends a one-element array to the service. The display is not changed here; it updates only
      // when the entities-updated event reaches Refresh.
      _routeManipulationService.AcknowledgeRouteNotes(new[] { RouteNote });
    }

    #endregion Commands

    #region Event Handlers

    /// <summary>
    /// Finds the shown note in the update by EntityKey and repopulates only if it is there.
    /// SingleOrDefault throws if the list holds two notes with the same key.
    /// </summary>
    private void Refresh(List<RouteNote> routeNotes)
    {
      var notificationsRouteNote = routeNotes.SingleOrDefault(rn => rn.EntityKey == RouteNote.EntityKey);

      if (notificationsRouteNote != null)
      {
        Populate(notificationsRouteNote);
      }
    }

    #endregion Event Handlers
  }
}
