/*
 * Edits a single cell through the generic entity editor and differs from it only by reporting that
 * cells may not be deleted here.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    public class CellEditorViewModel : EntityEditorViewModel<Cell>
    {
       
        public CellEditorViewModel(IUnityContainer container, IEntityDataService<Cell> dataService, IUserMessageService userMessageService, ICustomLogger customLogger) : base(container, dataService, userMessageService, customLogger)
        {
        }

        /// <summary>
        /// Grants no deletion, whatever the user or the selected cell.
        /// </summary>
        protected override bool GetDeletePermission()
        {
            return false;
        }
    }
}
