/*
 * Binds a StrategicPassTemplate to the editor. The base template view model handles the template
 * itself, and StrategicPassAttributesViewModel handles its common and strategic attributes.
 * Populate and PrepareItem both create any missing attribute objects on the template before
 * handing them on, and both clear HasUnsavedChanges as their last step.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels
{
    public class StrategicPassTemplateViewModel : PassTemplateViewModel<StrategicPassTemplate>
    {
        #region Properties

        public StrategicPassAttributesViewModel StrategicPassAttributesViewModel { get; set; }

        #endregion
        #region Constructor

        public StrategicPassTemplateViewModel(
            IUserMessageService userMessageService,
            ICustomLogger logger,
            StrategicPassAttributesViewModel passAttributesViewModel
            ) : base(userMessageService, logger)
        {
            StrategicPassAttributesViewModel = passAttributesViewModel;
            AddChild(passAttributesViewModel);
        }

        #endregion
        #region Methods

        /// <summary>
        /// Missing attribute objects are created on the passed template, so the caller's item is
        /// changed during loading, before any edit.
        /// </summary>
        public override void Populate(StrategicPassTemplate item, EntityEditState editState,
            Collection<StrategicPassTemplate> existingEntities)
        {
            base.Populate(item, editState, existingEntities);
            
            if (item.CommonAttributes == null)
            {
                item.CommonAttributes = new PassAttributes();
            }

            if (item.StrategicAttributes == null)
            {
                item.StrategicAttributes = new StrategicPassAttributes();
            }

            StrategicPassAttributesViewModel.Populate(item.CommonAttributes, item.StrategicAttributes, editState);
            // Cleared last, so the template starts out marked as unchanged whatever the population
            // steps set.
            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref StrategicPassTemplate item)
        {
            base.PrepareItem(ref item);

            if (item.CommonAttributes == null)
            {
                item.CommonAttributes = new PassAttributes();
            }

            if (item.StrategicAttributes == null)
            {
                item.StrategicAttributes = new StrategicPassAttributes();
            }

            StrategicPassAttributesViewModel.Prepare(item.CommonAttributes, item.StrategicAttributes);
            // Rebuilds the break templates from the detail list's current items, replacing
            // whatever array the common attributes held.
            item.CommonAttributes.BreakTemplates =
                    StrategicPassAttributesViewModel.BreakTemplateDetailListViewModel.Items.Select(
                        b => b.ToPassTemplateBreakTemplate()).ToArray();

            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Attribute validation runs only when the base validation passes.
        /// </summary>
        public override ValidationResult Validate()
        {
            var validationResult = base.Validate();
            if (!validationResult.IsValid)
            {
                return validationResult;
            }
            validationResult = StrategicPassAttributesViewModel.Validate();

            return validationResult;
        }

        #endregion
    }
}
