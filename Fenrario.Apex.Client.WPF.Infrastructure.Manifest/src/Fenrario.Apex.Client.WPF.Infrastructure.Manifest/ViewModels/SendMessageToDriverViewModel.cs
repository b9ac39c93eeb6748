/*
 * Lets the user send a text message to the driver of one route, with a list of canned messages
 * from an entity cache available to the view. The caller sets Route, the user enters Message, and
 * the send command is enabled once the message is non-empty. Running the command hands the route
 * and message to the route manipulation service and then closes the dialog.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    /// <summary>
    /// A view model to send a text message to the driver of a route
    /// </summary>
    public class SendMessageToDriverViewModel : BaseDialogViewModel
    {
        #region Member Variables

        private string _message;
        private IEntityCache<CannedTextMessage> _messageCache;
        /// <summary>
        /// Set through the Route property before sending, because SendMessageExecute passes this
        /// field directly to the service.
        /// </summary>
        private Route _route;
        private IRouteManipulationService _routeManipulationService;

        #endregion

        #region Constructors

        // ----------------------------------------------------------------------
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="messageCache"></param>        
        /// <param name="titleViewModel"></param>
        /// <param name="routeManipulationService"></param>
        /// <param name="customLogger"></param>
        public SendMessageToDriverViewModel(
                IEntityCache<CannedTextMessage> messageCache,
                ITitleViewModel titleViewModel,
                IRouteManipulationService routeManipulationService,
                ICustomLogger customLogger
            )
            : base(titleViewModel)
        {
            _messageCache = messageCache;
            _routeManipulationService = routeManipulationService;
            // The command's enabled state comes from SendMessageCanExecute, which depends only on
            // Message.
            this.SendMessageCommand = new DelegateCommandEx(this.SendMessageExecute, this.SendMessageCanExecute, customLogger, false);

            this.TitleInfo.Title = ProjectResources.SendTextMessageToDriverTitle;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The setter raises PropertyChanged only when the value actually changes.
        /// </summary>
        public string Message
        {
            get { return _message; }
            set
            {
                if (_message != value)
                {
                    _message = value;
                    OnPropertyChanged("Message");
                }
            }
        }

        public Route Route
        {
            get { return _route; }
            set
            {
                if (_route != value)
                {
                    _route = value;
                    OnPropertyChanged("Route");
                }
            }
        }
        
        public List<CannedTextMessage> CannedTextMessages 
        {
            // Each read returns the cache's current Cache list directly.
            get { return this._messageCache.Cache; }
        }

        public ICommand SendMessageCommand { get; set; }

        private bool SendMessageCanExecute(object o)
        {
            // Null and empty text disable sending. Whitespace passes, so a message of three spaces
            // has Length 3 and enables the command.
            return (Message != null && Message.Length>0);
        }
        #endregion


        #region Methods

        private void SendMessageExecute(object o)
        {
            // Reads the backing fields, so the values sent are the last ones set through the
            // Message and Route properties.
            _routeManipulationService.SendMessageToDriver(_route, _message, true);
            // The dialog closes right after the service call returns.
            this.FireRequestClose(o);
        }
#endregion
    }
}
