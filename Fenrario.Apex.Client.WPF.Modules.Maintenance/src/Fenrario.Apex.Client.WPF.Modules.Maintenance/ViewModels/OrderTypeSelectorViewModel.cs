using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;
using System;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// Represents the ViewModel for the <see cref="OrderTypeSelectorView"/> .
    /// </summary>
    public class OrderTypeSelectorViewModel : BaseDialogViewModel
    {
        #region Fields
        /// <summary>
        /// The current client order type.
        /// </summary>
        private ClientOrderType _clientOrderType;

        /// <summary>
        /// The persistent settings.
        /// </summary>
        private readonly OrderTypeSelectorTypeViewSettings _settings;
        #endregion

        #region Ctor
        /// <summary>
        /// Initializes a new instance of the <see cref="OrderTypeSelectorViewModel"/> class.
        /// </summary>
        /// <param name="persistableSettings">The settings to use to initialize.</param>
        public OrderTypeSelectorViewModel(MaintenancePersistableSettings persistableSettings)
        {
            this.TitleInfo.Title = ProjectResources.OrderTypeSelectorTitle;
            _settings = persistableSettings.OrderTypeSelectorTypeViewSettings;
            // Restores the last selection from the shared settings; going through the property
            // raises a change notification only if it differs from the default.
            this.ClientOrderType = _settings.ClientOrderType;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the client order types.
        /// </summary>
        public ClientOrderType ClientOrderType
        {
            get { return _clientOrderType; }
            set
            {
                // Skips the notification when the value is unchanged, so bindings are not
                // refreshed needlessly.
                if (_clientOrderType != value)
                {
                    _clientOrderType = value;
                    OnPropertyChanged("ClientOrderType");
                }
            }
        }

        /// <summary>
        /// Gets the type.
        /// </summary>
        public Type Type
        {
            get
            {
                // Only Simple and Transfer map to an order type; any other value throws, so a new
                // ClientOrderType member needs its own case here.
                switch (this.ClientOrderType)
                {
                    case ClientOrderType.Simple:
                        return typeof(SimpleOrder);
                    case ClientOrderType.Transfer:
                        return typeof(TransferOrder);
                    default:
                        throw new NotImplementedException();
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Stores the selected client order type in the settings before disposing.
        /// </summary>
        protected override void OnDispose()
        {
            // Writes the selection back before base disposal, so a later dialog built from the
            // same settings object opens with this choice.
            _settings.ClientOrderType = ClientOrderType;
            base.OnDispose();
        }
        #endregion
    }
}
