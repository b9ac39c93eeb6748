/*
 * Backs a yes/no dialog that asks whether to stop dispatching one route to a mobile device.
 * Populate builds the message from the route's text and resets the stop options. The caller reads
 * IsCanceled, StopOptions and RemoveStopOptions once the dialog closes.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using System;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    /// <summary>
    /// This class is a ViewModel for CeaseDispatchView.
    /// </summary>
    public class CeaseDispatchViewModel : BaseDialogViewModel
    {
        #region Fields
        private AutoCompleteRouteStopOptions _autoCompleteRouteStopOptions;
        private string _routeName;
        private string _description; 
        #endregion Fields

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the CeaseDispatchViewModel class.
        /// </summary>
        public CeaseDispatchViewModel(ITitleViewModel titleInfo)
        : base(titleInfo)
        {
            titleInfo.Title = Resources.ProjectResources.CeaseDispatchOnMobileDeviceCaption;
            YesCommand = new DelegateCommandEx(YesExecute, YesCanExecute);

            // Starts as canceled, so any way of closing other than YesCommand reports the dialog
            // as canceled.
            IsCanceled = true;
        }
        #endregion Constructor

        #region Properties

        public DelegateCommandEx YesCommand { get; private set; }

        public bool IsCanceled { get; private set; }

        public string Description
        {
            get { return _description; }
            set
            {
                if(_description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether sequences should be marked as completed
        /// </summary>
        public AutoCompleteRouteStopOptions StopOptions
        {
            get { return _autoCompleteRouteStopOptions; }
            set
            {
                // Unlike Description, this raises the change notification even when the value is
                // the same.
                _autoCompleteRouteStopOptions = value;
                OnPropertyChanged("StopOptions");
            }
        }

        public RemoveStopOptions RemoveStopOptions { get; set; }

        #endregion Properties

        #region Public Methods
        /// <summary>
        /// Populates this ViewModel
        /// </summary>
        /// <param name="route"></param>
        public void Populate(Route route)
        {
            // Each Populate resets the options to Nothing and a new RemoveStopOptions, so choices
            // from an earlier use of the same instance do not carry over.
            StopOptions = AutoCompleteRouteStopOptions.Nothing;
            RemoveStopOptions = new RemoveStopOptions();
            _routeName = route.ToString();
            // The message format takes the route's text as its argument, and setting Description
            // notifies the view of the new text.
            Description = String.Format(CeaseDispatchView.CeaseDispatchMessage, _routeName);
        }
        #endregion Public Methods

        #region Commands
        private bool YesCanExecute(object o = null)
        {
            return true;
        }

        private void YesExecute(object o)
        {
            // This is the only place IsCanceled becomes false, and it is cleared before the close
            // request is fired, so the result is already set when closing begins.
            IsCanceled = false;
            FireRequestClose(o);
        }


        #endregion Commands
    }
}
