/*
 * Saves a cell set being edited and then removes the cells the user marked for deletion.
 * SaveCurrentEntity builds a new CellSet, tags it as a change or an addition according to the
 * editor mode, and lets the current item view model fill it. It then sends the set as a one-item
 * list to the update or create call. The marked cells are deleted and the editor moves to the next
 * entity only in that call's completion callback, so deletions always follow the set save.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Microsoft.Practices.Prism.Events;
using System;
using System.Collections.Generic;


namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    public class CellSetEditorViewModel : EntityEditorViewModel<CellSet>
    {
        private IEntityDataService<Cell> _cellDataService;
        private IEventAggregator _eventAggregator;
        private IUnityContainer _container;

        public CellSetEditorViewModel(IUnityContainer container, IEntityDataService<CellSet> dataService, IEntityDataService<Cell> cellDataService,
            IUserMessageService userMessageService, ICustomLogger customLogger, IEventAggregator eventAggregator) 
            : base(container, dataService, userMessageService, customLogger)
        {
            _container = container;
            _cellDataService = cellDataService;
            _eventAggregator = eventAggregator;
        }

        protected override void OnDispose()
        {
            base.OnDispose();
        }

        protected override void SaveCurrentEntity(object view)
        {
            var item = new CellSet();

            if (EditorMode == EntityEditorMode.Edit)
            {
                item.Action = ActionType.Change;
            }
            else
            {
                item.Action = ActionType.Add;
            }

            // Prepare item
            _currentItemViewModel.PrepareItem(ref item);

            // Wrap entities
            List<CellSet> list = new List<CellSet> { item };

            // Define edit service if needed
            if (EntityDataService == null)
            {
                // The data service is resolved from the container only when none was set, and it
                // is kept for later saves.
                EntityDataService = _container.Resolve<IEntityDataService<CellSet>>();
            }

            if (EditorMode == EntityEditorMode.Edit)
            {
                EntityDataService.UpdateAsync(list, () =>
                    {
                        this.HandleCellSetsSaved();
                        GoToNextEntity(view);
                    }, null, null);
            }
            else
            {
                EntityDataService.CreateAsync(list, () =>
                    {
                        this.HandleCellSetsSaved();
                        GoToNextEntity(view);
                    }, null);
            }
        }

        private void HandleCellSetsSaved()
        {
            // The current item view model is assumed to be a CellSetViewModel. The marked cells
            // are copied into a new list before Delete is called, and no call is made when that
            // list is empty.
            List<Cell> cellsToDelete = new List<Cell>((CurrentItemViewModel as CellSetViewModel).CellChildrenViewModel.EntitiesToDelete);

            if(cellsToDelete.Count > 0)
            {
                _cellDataService.Delete(cellsToDelete);
            }
        }
    }
}
