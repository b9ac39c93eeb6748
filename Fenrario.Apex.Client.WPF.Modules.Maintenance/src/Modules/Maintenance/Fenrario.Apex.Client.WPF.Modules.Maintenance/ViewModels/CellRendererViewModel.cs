/*
 * Renders a single cell and supplies, as its existing entities, all cells of whichever cached cell
 * set contains that cell.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using System.Collections.ObjectModel;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    public class CellRendererViewModel : DomainEntityRendererViewModel<Cell>
    {
        #region Construction & Destruction

        public CellRendererViewModel(IUnityContainer container, IEventAggregator eventAggregator, IUserMessageService userMessageService, IEntityCache<CellSet> cellSetCache)
            : base(container, eventAggregator, userMessageService)
        {
            _cellSetCache = cellSetCache;
        }
        #endregion


        #region Methods
        /// <summary>
        /// Scans the cell set cache in order and stops at the first set whose Cells contains
        /// Entity, so if two sets hold the cell the earlier one wins. The result is a new
        /// collection copied from that set's cells. Null is returned when no cached set contains
        /// the entity, which includes an empty cache.
        /// </summary>
        protected override ObservableCollection<Cell> GetExistingEntities()
        {
            CellSet cellSet = null;

            foreach (var item in _cellSetCache.Cache)
            {
                if (item.Cells.Contains(Entity))
                {
                    cellSet = item;
                    break;
                }
            }
            if (cellSet != null)
            {
                return new ObservableCollection<Cell>(cellSet.Cells);
            }

            return null;
        }
        #endregion

        #region Fields

        private IEntityCache<CellSet> _cellSetCache;
        #endregion
    }
}
