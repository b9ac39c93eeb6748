/*
 * Edits a daily pass. Like the template editor, it hands the common and daily attributes to a
 * DailyPassAttributesViewModel child. It also tracks the pass template the pass refers to and
 * whether that template should be updated. Populate reads the template and attributes from the
 * pass and turns on session fleet info when the current routing session uses session resources.
 * PrepareItem copies the template, the update flag, the attributes and the break templates back
 * onto the pass.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels
{
    public class DailyPassViewModel : PassViewModel<DailyPass>, IDailyPassViewModel
    {
        private DailyPassTemplate _passTemplate;
        private bool _updatePassTemplate;

        public DailyPassViewModel(IUserMessageService userMessageService, ICustomLogger logger, DailyPassAttributesViewModel passAttributesViewModel)
            : base(userMessageService, logger)
        {
            DailyPassAttributesViewModel = passAttributesViewModel;
            AddChild(passAttributesViewModel);
        }

        public DailyPassAttributesViewModel DailyPassAttributesViewModel { get; set; }

        /// <summary>
        /// Changing the template also notifies DailyPassTemplateIsNull, because that property is
        /// derived from it; setting the same reference raises nothing.
        /// </summary>
        public DailyPassTemplate DailyPassTemplate
        {
            get
            {
                return _passTemplate;
            }
            set
            {
                if (_passTemplate != value)
                {
                    _passTemplate = value;
                    OnPropertyChanged("DailyPassTemplate");
                    OnPropertyChanged("DailyPassTemplateIsNull");
                }
            }
        }

        /// <summary>
        /// Populate does not read this from the pass; PrepareItem copies it onto the pass as is.
        /// </summary>
        public bool UpdatePassTemplate
        {
            get
            {
                return _updatePassTemplate;
            }
            set
            {
                if (_updatePassTemplate != value)
                {
                    _updatePassTemplate = value;
                    OnPropertyChanged("UpdatePassTemplate");
                }
            }
        }

        public bool DailyPassTemplateIsNull
        {
            get
            {
                return DailyPassTemplate == null;
            }
        }

        public override void Populate(DailyPass item, EntityEditState editState, Collection<DailyPass> existingEntities)
        {
            base.Populate(item, editState, existingEntities);

            // Explicit cast: a null template gives null, while a template of another type throws
            // InvalidCastException.
            DailyPassTemplate = (DailyPassTemplate)item.PassTemplate;

            // Missing attribute objects are created on the passed-in pass itself, with the same
            // daily defaults the template editor uses.
            if (item.CommonAttributes == null)
                item.CommonAttributes = new PassAttributes();

            if (item.DailyAttributes == null)
                item.DailyAttributes = new DailyPassAttributes { EnforceRouteTemplates = true, VisualRouteClustering = true };

            DailyPassAttributesViewModel.Populate(item.CommonAttributes, item.DailyAttributes, editState);

            // When the current session does not use session resources, ShowSessionFleetInfo keeps
            // whatever value it had.
            var currentSession = RoutingSessionContext.Current.Session;
            if (currentSession.UseSessionResource)
                DailyPassAttributesViewModel.ShowSessionFleetInfo = true;

            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref DailyPass item)
        {
            base.PrepareItem(ref item);

            item.PassTemplate = DailyPassTemplate;
            item.UpdatePassTemplate = UpdatePassTemplate;

            if (item.CommonAttributes == null)
                item.CommonAttributes = new PassAttributes();

            if (item.DailyAttributes == null)
                item.DailyAttributes = new DailyPassAttributes();

            DailyPassAttributesViewModel.Prepare(item.CommonAttributes, item.DailyAttributes);

            // Built after Prepare from the child's break template list using ToPassBreakTemplate
            // rather than the template conversion, and this array replaces any earlier one on the
            // pass.
            item.CommonAttributes.BreakTemplates = (from b in DailyPassAttributesViewModel.BreakTemplateDetailListViewModel.Items
                                                    select b.ToPassBreakTemplate()).ToArray();
            HasUnsavedChanges = false;
        }

        public override ValidationResult Validate()
        {
            var result = base.Validate();
            // Stops at the first failing check, so the child's result is returned only when the
            // base validation passes.
            if (!result.IsValid)
                return result;
            result = DailyPassAttributesViewModel.Validate();
            if (!result.IsValid)
                return result;
            return result;
        }
    }
}
