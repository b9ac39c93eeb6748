/*
 * Holds one checkbox entry for OMM card visibility: an entity name, a display title, a checked
 * state and the OMMCardVisibilityPermissions value the entry stands for. The constructor writes
 * the checked state and enum value to their fields, so neither raises a change notification. It
 * then clears HasUnsavedChanges so the entry starts unmodified. Unlike the other properties,
 * EnumValueSet raises no notification when set.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    public class OMMCardVisibilityPermissionViewModel : EditableViewModel, IOMMCardVisibilityPermissionViewModel
    {
        private string _title;
        private bool _isItemSet;
        private OMMCardVisibilityPermissions _enumValueSet;
        private string _entityName;

        public OMMCardVisibilityPermissionViewModel(string entityName, string title, 
            bool isItemChecked, OMMCardVisibilityPermissions enumValueToSetTo)
        {
            EntityName = entityName;
            Title = title;
            _isItemSet = isItemChecked;
            _enumValueSet = enumValueToSetTo;
            HasUnsavedChanges = false;
        }

        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }

        public bool IsItemSet
        {
            get => _isItemSet;

            set
            {
                _isItemSet = value;
                OnPropertyChanged(nameof(IsItemSet));
            }
        }

        public OMMCardVisibilityPermissions EnumValueSet
        {
            get => _enumValueSet;
            set => _enumValueSet = value;
        }

        public string EntityName
        {
            get => _entityName;

            set
            {
                _entityName = value;
                OnPropertyChanged(nameof(EntityName));
            }
        }
    }
}
