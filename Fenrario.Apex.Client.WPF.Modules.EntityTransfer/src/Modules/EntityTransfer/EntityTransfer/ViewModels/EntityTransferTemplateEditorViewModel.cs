/*
 * Backs a dialog that adds or edits one transfer template of a template set and saves it through
 * the set's data service. Populate must run before saving: it stores the set and template, sets
 * the title, and fills the inner template view model with either a blank EntityImportTemplate or
 * the given template. It also records whether the save is an Add or a Modify. The save command
 * builds a template from the inner view model and makes it the set's only template. It sends the
 * set to Update and closes the dialog only when Update reports success.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using PresentationResources = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels
{
    public class EntityTransferTemplateEditorViewModel : BaseDialogViewModel
    {
        #region Fields

        private TransferTemplateSet _templateSet;
        private EntityTransferTemplate _template;
        private IEntityDataService<TransferTemplateSet> _templateSetDataService;
        private ActionType _action;

        #endregion Fields

        #region Constructors

        public EntityTransferTemplateEditorViewModel(IEntityDataService<TransferTemplateSet> templateSetDataService,                                                        
            SingleRegionContext regionContext)
        {
            _templateSetDataService = templateSetDataService;
            // The inner view model is given this dialog's TitleInfo, so both work on the same
            // title object.
            EntityTransferTemplateViewModel = new EntityTransferTemplateViewModel(this.TitleInfo,regionContext);
            SaveCommand = new DelegateCommandEx<object>(SaveCommandExecute, SaveCommandCanExecute, true);
        }

        #endregion Constructors
        
        #region Methods

        public void Populate(TransferTemplateSet templateSet, EntityTransferTemplate template, TransferableEntityInfo entityInfo)
        {
            _templateSet = templateSet;
            _template = template;
            this.TitleInfo.Title = string.Format(ProjectResources.EntityTransferTemplateEditorTitleFormat, entityInfo.ClientLabel);
            if (template == null)
            {
                // A null template means add: the editor starts from a blank EntityImportTemplate,
                // though still in the Existing edit state, with an empty list of other templates.
                EntityTransferTemplateViewModel.Populate(new EntityImportTemplate(), EntityEditState.Existing, new ObservableCollection<EntityTransferTemplate>());
                // Stored here and stamped onto the template only at save time.
                _action = ActionType.Add;
            }
            else
            {
                EntityTransferTemplateViewModel.Populate(template, EntityEditState.Existing, new ObservableCollection<EntityTransferTemplate>());
                _action = ActionType.Modify;
            }
            ((EntityTransferTemplateViewModel)EntityTransferTemplateViewModel).SelectedTransferableEntityInfo = entityInfo;
        }
        #endregion Methods

        #region Properties

        public IEntityViewModel<EntityTransferTemplate> EntityTransferTemplateViewModel { get; set; }

        public override string ValidationErrorString
        {
            get
            {
                // Permission is checked first, so a user without save rights sees only that
                // message and none of the field errors.
                if (!UserPermissions.Current.CanSave(typeof(TransferTemplateSet)))
                {
                    return PresentationResources.ProjectResources.YouDoNotHavePermissionToSaveError;
                }
                return EntityTransferTemplateViewModel.ValidationErrorString;
            }
        }
        
        public ICommand SaveCommand { get; set; }

        #endregion Properties

        #region Event Handlers

        private void SaveCommandExecute(object o)
        {
            EntityTransferTemplate newTemplate = new EntityTransferTemplate();
            // PrepareItem fills the new object by ref, so _template ends up as whatever it leaves
            // in newTemplate, not the object passed to Populate.
            EntityTransferTemplateViewModel.PrepareItem(ref newTemplate);

            _template = newTemplate;
            _template.Action = _action;

            // Templates is overwritten with just this one template before the update is sent.
            _templateSet.Templates = new [] { _template };

            List<TransferTemplateSet> editedTemplateSets = new List<TransferTemplateSet>();
            editedTemplateSets.Add(_templateSet);

            // On a false result the dialog stays open, but the set's Templates has already been
            // overwritten.
            if (_templateSetDataService.Update(editedTemplateSets))
            {
                FireRequestClose(o);
            }
        }

        private bool SaveCommandCanExecute(object o)
        {
            // Same permission test as ValidationErrorString, plus the inner view model's IsValid.
            return UserPermissions.Current.CanSave(typeof(TransferTemplateSet)) && EntityTransferTemplateViewModel.IsValid;
        }

        #endregion Event Handlers
    }
}
