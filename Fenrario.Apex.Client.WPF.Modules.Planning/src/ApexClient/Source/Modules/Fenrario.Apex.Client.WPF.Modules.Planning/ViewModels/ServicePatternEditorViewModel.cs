/*
 * Edits service patterns through the shared entity editor base and adds pattern-type handling and
 * permission rules. The data service and helpers go straight to the base constructor. In
 * continuous mode, Populate stamps the editor's PatternType onto every incoming item before the
 * base class takes the collection. Deletion is always refused.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using System.Collections.ObjectModel;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    public class ServicePatternEditorViewModel : EntityEditorViewModel<ServicePattern>
    {
        #region construction and initialization

        public ServicePatternEditorViewModel(IUnityContainer container, ServicePatternDataService dataService, IUserMessageService userMessageService, ICustomLogger customLogger)
            : base(container, dataService, userMessageService, customLogger)
        { }

        #endregion

        #region properties / commands

        /// <summary>
        /// Must be set before Populate, because continuous mode copies it onto each item.
        /// </summary>
        public ServicePatternType PatternType { get; set; }

        public override bool HasDeletePermission { get { return false; } }
        /// <summary>
        /// Saving depends on the permission for ServicePatternSet, not for ServicePattern.
        /// </summary>
        public override bool HasSavePermission { get { return UserPermissions.Current.CanSave(typeof(ServicePatternSet)); } }
        #endregion

        #region methods
        protected override bool CanDeleteCurrentEntity()
        {
            // HasDeletePermission always returns false, so this is always false whatever the
            // current item is.
            return HasDeletePermission && CurrentItem != null && CurrentItem.IsDeleted == false;
        }
        public override void Populate(System.Collections.ObjectModel.ObservableCollection<ServicePattern> items, ServicePattern focusedItem)
        {
            if (EditorMode == EntityEditorMode.Continuous)
                items.ToList().ForEach(sp => sp.PatternType = this.PatternType);

            base.Populate(items, focusedItem);
        }

        protected override ServicePattern CurrentItem
        {
            get
            {
                // An index at or past the end gives null instead of throwing. For example, index 3
                // with 3 items returns null.
                if (_currentItemIndex >= Items.Count)
                    return null;

                return Items[_currentItemIndex];
            }
        }
        #endregion
    }
}
