/*
 * Entity actions for cell sets that keep the base behaviour but report clone and replace as
 * unavailable, so those commands can never execute for a cell set.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.EntityActions;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.EntityActions
{
   class CellSetActions : AggregateRootEntityActions<CellSet>
   {
      #region Constructors
      public CellSetActions(IUnityContainer container, IUserMessageService userMessageService, ICustomLogger customLogger)
           : base(container, userMessageService, customLogger)
      {
      }
      #endregion

      /// <summary>
      /// Returning false here and below disables the command whatever the selection is.
      /// </summary>
      protected override bool CloneEntitiesCanExecute()
      {
         return false;
      }

      protected override bool ReplaceEntitiesCanExecute()
      {
         return false;
      }
   }
}
