/*
 * Telematics device actions that tighten the base delete rule for devices on three Android
 * hardware platforms.
 */
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using System.Linq;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.EntityActions;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.EntityActions
{
   public class TelematicsDeviceActions : AggregateRootEntityActions<TelematicsDevice>
   {
      #region Constructors
      public TelematicsDeviceActions(IUnityContainer container, IUserMessageService userMessageService, ICustomLogger customLogger)
         : base(container, userMessageService, customLogger)
      {
      }
      #endregion Constructors

      #region Instance Methods
      protected override bool DeleteEntitiesCanExecute()
      {
         // The admin session is resolved through the service locator's container on every check
         // rather than injected.
         AdminUserSession adminUserSession = ServiceLocator.Current.GetInstance<IUnityContainer>().Resolve<AdminUserSession>();
         // Delete is allowed when the resolved session is valid, or when no target uses any of the
         // three listed platforms. One such device without a valid session disables delete for the
         // whole selection.
         var isValidCombination = (adminUserSession != null && adminUserSession.IsValid) || TargetEntities.All(te => te.HardwarePlatform != TelematicsDeviceHardwarePlatform.NilarGeotabAndroid && 
            te.HardwarePlatform != TelematicsDeviceHardwarePlatform.NilarSamsungAndroid && te.HardwarePlatform != TelematicsDeviceHardwarePlatform.ZebraTabletAndroid);

         return base.DeleteEntitiesCanExecute() && isValidCombination;
      }
      #endregion Instance Methods
   }
}
