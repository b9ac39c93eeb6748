/*
 * Manages the cells listed under a cell set with the generic child-entity behaviour. It changes
 * only what the cell editor receives as its existing entities.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using System.Collections.ObjectModel;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    public class CellChildrenViewModel : EntityChildrenViewModel<Cell>
    {
        public CellChildrenViewModel(IUnityContainer container, IUserMessageService userMessageService, ICustomLogger customLogger, IEventAggregator eventAggregator, IEntityDataService<Cell> entityDataService)
            : base(container, userMessageService, customLogger, eventAggregator, entityDataService)
        {
        }

        /// <summary>
        /// The editor gets a new collection filled from AssignedEntities, so adding or removing
        /// items in it leaves the assigned list itself untouched.
        /// </summary>
        protected override void PopulateExistingEntities(IEntityEditorViewModel<Cell> viewModel)
        {
            viewModel.ExistingEntities = new ObservableCollection<Cell>(AssignedEntities);
        }
    }
}
