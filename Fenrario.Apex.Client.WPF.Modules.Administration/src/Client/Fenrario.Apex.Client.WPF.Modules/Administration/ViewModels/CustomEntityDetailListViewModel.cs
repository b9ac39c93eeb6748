/*
 * Lists custom entity property metadata for one entity type. Before the detail editor opens, it
 * writes that type name onto every item to be edited, so each edited item carries the type of the
 * list it came from. The type name sits in a notifying property that is set from outside.
 */
using System.Collections.ObjectModel;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    public class CustomEntityDetailListViewModel : EntityDetailListViewModel<CustomEntityPropertyMetaData>
    {
        #region Member Variables

        private string _entityTypeName;
        
        #endregion Member Variables
        
        #region Constructors

        public CustomEntityDetailListViewModel(IUnityContainer container, IUserMessageService userMessageService,
            ICustomLogger customLogger) 
            : base(container, userMessageService, customLogger)
        {
        }

        #endregion Constructors
        
        #region Properties
        
        public string EntityTypeName
        {
            get { return _entityTypeName; }
            set
            {
                if (value != _entityTypeName)
                {
                    _entityTypeName = value;
                    OnPropertyChanged(nameof(EntityTypeName));
                }
            }
        }

        #endregion Properties

        #region Method Overrides
        
        /// <summary>
        /// A null collection goes to the base untouched; otherwise each item is changed in place,
        /// and the focused item is stamped only if it is also in itemsToEdit.
        /// </summary>
        protected override void InvokeEntityDetailEditor(ObservableCollection<CustomEntityPropertyMetaData> itemsToEdit, CustomEntityPropertyMetaData focusedItem, EntityEditorMode editorMode)
        {
            if (itemsToEdit != null)
            {
                foreach (CustomEntityPropertyMetaData item in itemsToEdit)
                {
                    item.EntityTypeName = EntityTypeName;
                }
            }
            base.InvokeEntityDetailEditor(itemsToEdit, focusedItem, editorMode);
        }

        #endregion Method Overrides
    }
}
