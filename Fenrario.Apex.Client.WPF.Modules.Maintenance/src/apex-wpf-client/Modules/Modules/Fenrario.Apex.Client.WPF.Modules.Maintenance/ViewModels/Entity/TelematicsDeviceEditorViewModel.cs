using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Microsoft.Practices.ServiceLocation;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// View model for telematics device editor.
    /// </summary>
    public class TelematicsDeviceEditorViewModel : EntityEditorViewModel<TelematicsDevice>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TelematicsDeviceEditorViewModel"/> class.
        /// </summary>
        /// <param name="container">Unity container to use for operations.</param>
        /// <param name="userMessageService"> User message service to use for operations.</param>
        /// <param name="customLogger"> logger.</param>
        public TelematicsDeviceEditorViewModel(IUnityContainer container,
            IUserMessageService userMessageService, ICustomLogger customLogger)
            : base(container, null, userMessageService, customLogger)
        {
        }

        /// <summary>
        /// Deletion needs a valid admin session for Gw3, GenericNmeaWA0310 and GenericNmeaEM0302
        /// devices. Other platforms only need the base check.
        /// </summary>
        protected override bool CanDeleteCurrentEntity()
        {            
            // Resolved through the global service locator on every call. A null session counts as
            // no admin.
            AdminUserSession adminSession = ServiceLocator.Current.GetInstance<IUnityContainer>().Resolve<AdminUserSession>();
            // Example: a Gw3 device with no valid admin session gives false, while any other
            // platform gives true. CurrentItem is only read when there is no valid admin session.
            bool canDelete = (adminSession != null && adminSession.IsValid) || ((CurrentItem.HardwarePlatform != TelematicsDeviceHardwarePlatform.Gw3)
                    && (CurrentItem.HardwarePlatform != TelematicsDeviceHardwarePlatform.GenericNmeaWA0310) 
                    && (CurrentItem.HardwarePlatform != TelematicsDeviceHardwarePlatform.GenericNmeaEM0302));
            // The base rule still applies, so a valid admin session alone never allows a delete.
            return base.CanDeleteCurrentEntity() && canDelete;
        }

        /// <summary>
        /// Determines if editor is in Edit Mode and HasDeletePermission and CanDeleteCurrentEntity are true
        /// </summary>
        public bool ShowDeleteButton
        {
            get
            {
                // Short-circuit evaluation means the session lookup only runs while editing with
                // delete permission.
                return IsEditing && HasDeletePermission && CanDeleteCurrentEntity();
            }
        }
    }
}
