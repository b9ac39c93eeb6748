/*
 * Holds an entity's editable custom-property children and shows only those whose key appears in
 * the entity's custom-property dictionary. Populate loads the matching values into those children.
 * PrepareDictionary writes the values of all children back into a dictionary. Validate checks only
 * date-time and embedded-document properties.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class EntityCustomPropertiesViewModel : EditableViewModel, IEntityCustomPropertiesViewModel
    {
        public EntityCustomPropertiesViewModel()
        {
            this.EntityCustomPropertyViewModels = new ObservableCollection<IEntityCustomPropertyViewModel>();
        }

        public void Populate(Dictionary<string, object> customProperties)
        {
            EntityCustomPropertyViewModels.Clear();

            // Each child view model must implement IEntityCustomPropertyViewModel, because the
            // foreach casts every one. Display order follows ChildViewModels rather than the
            // dictionary, and children without a matching key stay hidden and keep their earlier
            // value.
            foreach (IEntityCustomPropertyViewModel child in this.ChildViewModels)
            {
                foreach (KeyValuePair<string, object> property in customProperties)
                {
                    if (child.Key == property.Key)
                    {
                        child.Populate(property.Value);
                        EntityCustomPropertyViewModels.Add(child);
                    }
                }
            }

            // Loading the values does not count as a user change.
            this.HasUnsavedChanges = false; 
        }

        public void PrepareDictionary(Dictionary<string, object> customProperties)
        {
            if (customProperties != null)
            {
                // Rebuilds the dictionary from every child, including those Populate hid; two
                // children with the same key would make Add throw.
                customProperties.Clear();
                foreach (IEntityCustomPropertyViewModel customProperty in this.ChildViewModels)
                {
                    customProperties.Add(customProperty.Key, customProperty.Value);
                }
            }
        }

        public override ValidationResult Validate()
        {
            foreach (var entityCustomPropertyViewModel in this.EntityCustomPropertyViewModels)
            {
                // Other property types are not checked here; the first failing child's result is
                // returned before the base check runs.
                if (entityCustomPropertyViewModel.Type == CustomEntityPropertyType.DateTime ||
                    entityCustomPropertyViewModel.Type == CustomEntityPropertyType.EmbeddedDocument)
                {
                    ValidationResult result = entityCustomPropertyViewModel.Validate();

                    if (!result.IsValid)
                    {
                        return result;
                    }
                }
            }

            return base.Validate();
        }

        public ObservableCollection<IEntityCustomPropertyViewModel> EntityCustomPropertyViewModels { get; set; }
    }
}
