/*
 * Edits a CreateTerritoriesPassTemplate by pairing the base template editor with a
 * CreateTerritoriesPassAttributesViewModel registered as a child. Populate and PrepareItem each
 * run the base step first and make sure the entity has non-null CommonAttributes and
 * StrategicAttributes. They then hand those two objects to the child to load from or fill in.
 * Validate checks the base view model before the child.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Controls;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PassTemplate = Fenrario.Apex.Client.Common.Core.Models.PassTemplate;
using Resources = Fenrario.Apex.Client.WPF.Infrastructure.Passes.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels
{
    /// <summary>
    /// A <see cref="IEditableViewModel" /> to edit a <see cref="CreateTerritoriesPassTemplate" />
    /// </summary>
    public class CreateTerritoriesPassTemplateViewModel : PassTemplateViewModel<CreateTerritoriesPassTemplate>
    {
        #region Constructors
        public CreateTerritoriesPassTemplateViewModel(IUserMessageService userMessageService, ICustomLogger logger, CreateTerritoriesPassAttributesViewModel passAttributesViewModel) : base(userMessageService, logger)
        {
            CreateTerritoriesPassAttributesViewModel = passAttributesViewModel;
            AddChild(passAttributesViewModel);
        }
        #endregion
        /// <summary>
        /// Gets or sets the view model to hold the pass attributes
        /// </summary>
        public CreateTerritoriesPassAttributesViewModel CreateTerritoriesPassAttributesViewModel
        { 
            get; 
            set;
        }
        #region Methods
        public override void Populate(CreateTerritoriesPassTemplate item, EntityEditState editState, Collection<CreateTerritoriesPassTemplate> existingEntities)
        {
            base.Populate(item, editState, existingEntities);

            // Missing attribute objects are created on the entity itself, so loading a template
            // also changes it. This keeps the child's Populate from receiving null.
            if (item.CommonAttributes == null)
            {
                item.CommonAttributes = new PassAttributes();
            }

            if (item.StrategicAttributes == null)
            {
                item.StrategicAttributes = new StrategicPassAttributes();
            }

            CreateTerritoriesPassAttributesViewModel.Populate(item.CommonAttributes, item.StrategicAttributes, editState);

            // Reset last, after the child has loaded its values, so a freshly loaded template
            // starts with no unsaved changes.
            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref CreateTerritoriesPassTemplate item)
        {
            base.PrepareItem(ref item);
            // The same null guards as in Populate, so the child's Prepare always has objects to
            // write into.
            if (item.CommonAttributes == null)
            {
                item.CommonAttributes = new PassAttributes();
            }

            if (item.StrategicAttributes == null)
            {
                item.StrategicAttributes = new StrategicPassAttributes();
            }

            CreateTerritoriesPassAttributesViewModel.Prepare(item.CommonAttributes, item.StrategicAttributes);
            // The break templates are rebuilt from the child's break template list on every
            // prepare, replacing the entity's array. Each entry is converted with
            // ToPassTemplateBreakTemplate, and an empty list gives an empty array.
            item.CommonAttributes.BreakTemplates = CreateTerritoriesPassAttributesViewModel.BreakTemplateDetailListViewModel.Items.Select(b => b.ToPassTemplateBreakTemplate()).ToArray(); 
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Returns the first invalid result, checking the base rules first and the attributes child
        /// second. When both pass, the child's valid result is returned.
        /// </summary>
        public override ValidationResult Validate()
        {
            ValidationResult result = base.Validate();

            if (!result.IsValid)
            {
                return result;
            }

            result = CreateTerritoriesPassAttributesViewModel.Validate();

            if (!result.IsValid)
            {
                return result;
            }

            return result;
        }
        #endregion
    }
}
