/*
 * Edits a worker alert: its identifier, description and alert text, plus a nested list of
 * assignment rules held by an IEntityDetailListViewModel resolved from the Unity container.
 * Populate loads the alert and passes its rules and edit state to that list. PrepareItem copies
 * the fields back and replaces the alert's rules with the list's current items. NewItem records
 * whether the alert was loaded in a state other than Existing. Validate checks the identifier,
 * then the alert text, then the base rules.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    public class WorkerAlertViewModel : EntityViewModel<WorkerAlert>
    {
        private string _alertText;
        private string _identifier;
        private string _description;
        private bool _newItem;
        private IEntityDetailListViewModel<WorkerAlertAssignmentRule> _assignmentRulesViewModel;

        public WorkerAlertViewModel(IUnityContainer container)
        {
            // Adding rules is enabled, and the list's save permission follows the current user's
            // right to save WorkerAlert. The list is then marked clean, as is this editor.
            AssignmentRulesViewModel = container.Resolve<IEntityDetailListViewModel<WorkerAlertAssignmentRule>>();
            AssignmentRulesViewModel.EnableAdd = true;
            AssignmentRulesViewModel.ParentHasSavePermission = UserPermissions.Current.CanSave(typeof(WorkerAlert));
            AssignmentRulesViewModel.HasUnsavedChanges = false;
            HasUnsavedChanges = false;
        }

        public string Identifier
        {
            get { return _identifier; }
            set
            {
                if (_identifier == value)
                    return;

                _identifier = value;
                OnPropertyChanged("Identifier");
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                if (_description == value)
                    return;
                _description = value;
                OnPropertyChanged("Description");
            }
        }

        public string AlertText
        {
            get { return _alertText; }
            set
            {
                if (_alertText == value)
                    return;

                _alertText = value;
                OnPropertyChanged("AlertText");
            }
        }

        public bool NewItem
        {
            get { return _newItem; }
            set
            {
                if (_newItem == value)
                    return;

                _newItem = value;
                OnPropertyChanged("NewItem");
            }
        }

        public IEntityDetailListViewModel<WorkerAlertAssignmentRule> AssignmentRulesViewModel
        {
            get { return _assignmentRulesViewModel; }
            set
            {
                if (Equals(_assignmentRulesViewModel, value))
                    return;
                _assignmentRulesViewModel = value;
                OnPropertyChanged("AssignmentRulesViewModel");
            }
        }

        public override void Populate(WorkerAlert item, EntityEditState editState, Collection<WorkerAlert> existingEntities = null)
        {
            base.Populate(item, editState, existingEntities);

            // Only an existing alert keeps its stored identifier, with null shown as empty. Any
            // other edit state starts with an empty identifier and NewItem set to true.
            if (editState == EntityEditState.Existing)
            {
                Identifier = item.Identifier ?? string.Empty;
                NewItem = false;
            }
            else
            {
                Identifier = string.Empty;
                NewItem = true;
            }

            // The rules list gets the same edit state as the alert itself.
            AssignmentRulesViewModel.Populate(item.AssignmentRules, editState);
            Description = item.Description;
            AlertText = item.AlertText;
            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref WorkerAlert item)
        {
            base.PrepareItem(ref item);
            item.Identifier = Identifier;
            item.Description = Description;
            item.AlertText = AlertText;
            // ToArray copies the list's current items into a new array, so later list edits reach
            // the item only when PrepareItem runs again.
            item.AssignmentRules = AssignmentRulesViewModel.Items.ToArray();
            HasUnsavedChanges = false;
        }

        public override System.Windows.Controls.ValidationResult Validate()
        {
            // The alert text is checked only when the identifier passes, so at most one failure is
            // returned, identifier first. The base result is used only when both pass, and
            // Description is not checked here.
            var result = WorkerAlert.IdentifierValidator.Validate(Identifier, System.Globalization.CultureInfo.CurrentUICulture);
            if (result.IsValid)
                result = WorkerAlert.AlertTextValidator.Validate(AlertText, System.Globalization.CultureInfo.CurrentUICulture);

            return result.IsValid ? base.Validate() : result;
        }
    }
}
