/*
 * Context-menu actions for cells, with cloning and replacing turned off. The set of existing
 * entities comes from the cell set that holds the first target cell, found by searching an
 * injected cell-set cache.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.EntityActions;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.EntityActions
{
   public class CellActions : AggregateRootEntityActions<Cell>
   {
      #region Instance Fields

      private IEntityCache<CellSet> _cellSetCache;
      #endregion Instance Fields



      #region Constructors
      public CellActions(IUnityContainer container, IUserMessageService userMessageService, ICustomLogger customLogger, IEntityCache<CellSet> cellSetCache)
         : base(container, userMessageService, customLogger)
      {
         _cellSetCache = cellSetCache;
      }
      #endregion Constructors

      #region Instance Methods
      /// <summary>
      /// The base builds the menu first. The clone and replace items are then hidden rather than
      /// removed, so they stay in the returned list but are not shown.
      /// </summary>
      public override List<IContextMenuItem> GetContextMenuItems(List<Cell> targetEntities, Cell focusedEntity = null)
      {
         var contextMenuItems = base.GetContextMenuItems(targetEntities, focusedEntity);

         CloneEntitiesContextMenuItem.IsHidden = true;
         ReplaceEntitiesContextMenuItem.IsHidden = true;

         return contextMenuItems;
      }

      protected override bool CloneEntitiesCanExecute()
      {
         return false;
      }

      /// <summary>
      /// Scans the cached cell sets in order and returns the Cells of the first one that contains
      /// the first target cell. It needs at least one target entity, and it returns null when no
      /// cached set holds that cell.
      /// </summary>
      protected override ObservableCollection<Cell> GetExistingEntities()
      {
         CellSet cellSet = null;

         foreach (var cSet in _cellSetCache.Cache)
         {
            if (cSet.Cells.Contains(TargetEntities.First()))
            {
               cellSet = cSet;
               break;
            }
         }

         return (cellSet != null) ? cellSet.Cells : null;
      }
      #endregion Instance Methods
   }
}
