/*
 * Edits a daily pass template by pairing the base template editing with a
 * DailyPassAttributesViewModel child that holds the common and daily attributes. Populate loads a
 * template into the child. PrepareItem writes the child's values and break templates back onto the
 * template. Validate checks the base first, then the child.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels
{
    public class DailyPassTemplateViewModel : PassTemplateViewModel<DailyPassTemplate>, IDailyPassTemplateViewModel
    {
        public DailyPassTemplateViewModel(IUserMessageService userMessageService, ICustomLogger logger, DailyPassAttributesViewModel passAttributesViewModel)
            : base(userMessageService, logger)
        {
            DailyPassAttributesViewModel = passAttributesViewModel;
            AddChild(passAttributesViewModel);
        }

        public DailyPassAttributesViewModel DailyPassAttributesViewModel { get; set; }

        public override void Populate(DailyPassTemplate item, EntityEditState editState, Collection<DailyPassTemplate> existingEntities)
        {
            base.Populate(item, editState, existingEntities);

            // Missing attribute objects are created on the passed-in item itself, so the caller's
            // template is changed. New daily attributes start with route templates enforced and
            // visual route clustering on.
            if (item.CommonAttributes == null)
                item.CommonAttributes = new PassAttributes();

            if (item.DailyAttributes == null)
                item.DailyAttributes = new DailyPassAttributes { EnforceRouteTemplates = true, VisualRouteClustering = true };

            DailyPassAttributesViewModel.Populate(item.CommonAttributes, item.DailyAttributes, editState);

            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref DailyPassTemplate item)
        {
            base.PrepareItem(ref item);

            if (item.CommonAttributes == null)
                item.CommonAttributes = new PassAttributes();

            // Unlike Populate, this creates a missing daily attributes object with its default
            // flag values.
            if (item.DailyAttributes == null)
                item.DailyAttributes = new DailyPassAttributes();

            DailyPassAttributesViewModel.Prepare(item.CommonAttributes, item.DailyAttributes);

            // Assigned after Prepare, so this array, built from the child's break template list,
            // is what the template keeps; an empty list gives an empty array.
            item.CommonAttributes.BreakTemplates = (from b in DailyPassAttributesViewModel.BreakTemplateDetailListViewModel.Items
                                                    select b.ToPassTemplateBreakTemplate()).ToArray();
            HasUnsavedChanges = false;
        }

        public override ValidationResult Validate()
        {
            var result = base.Validate();
            // A base failure is returned at once, so the child is validated only when the base
            // passes.
            if (!result.IsValid)
                return result;
            result = DailyPassAttributesViewModel.Validate();
            if (!result.IsValid)
                return result;
            return result;
        }
    }
}
