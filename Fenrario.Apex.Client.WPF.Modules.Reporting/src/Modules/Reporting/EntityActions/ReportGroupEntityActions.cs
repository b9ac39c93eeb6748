using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Resources;
using Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.EntityActions
{
    /// <summary>
    /// Defines context menu actions on report groups.
    /// </summary>
    public class ReportGroupEntityActions : AggregateRootEntityActions<ReportGroup>
    {
        /// <summary>
        /// Set by GetContextMenuItems and read later by the print callbacks. They act on the most
        /// recent selection, and the field is null before the first call.
        /// </summary>
        private List<ReportGroup> _targetEntities;
        private readonly ICustomLogger _logger;
        private readonly IUnityContainer _container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportGroupEntityActions"/> class.
        /// </summary>
        /// <param name="container">Unity Container. Used to resolve classes.</param>
        /// <param name="userMessageService">User Message Service. Used to display info about current operation.</param>
        /// <param name="logger">Used to log info about calling class methods.</param>
        public ReportGroupEntityActions(IUnityContainer container, IUserMessageService userMessageService, ICustomLogger logger)
            : base(container, userMessageService, logger)
        {
            _logger = logger;
            _container = container;
        }

        /// <summary>
        /// Execution method for Print Report Group
        /// </summary>
        private void PrintReportGroupExecute()
        {
            // First() throws on an empty list. It relies on PrintReportGroupCanExecute having
            // allowed exactly one selected group.
            var reportGroup = _targetEntities.First();

            // Unity matches ParameterOverride by name. "reportGroup" and "viewModel" must equal
            // the constructor parameter names of the view model and the view.
            var printReportGroupViewModel = _container.Resolve<PrintReportGroupViewModel>(new ParameterOverride("reportGroup", reportGroup));
            RegionTool.AddView(_container.Resolve<PrintReportGroupView>(new ParameterOverride
                                                                            ("viewModel", printReportGroupViewModel)));
        }

        /// <summary>
        /// Validation function for Print Report Group
        /// </summary>
        private bool PrintReportGroupCanExecute()
        {
            // Enabled only when exactly one group is selected and its member collection is
            // non-null and non-empty.
            return _targetEntities.Count == 1 &&
                   _targetEntities[0].ReportGroupMembers != null &&
                _targetEntities[0].ReportGroupMembers.Any();
        }

        /// <summary>
        /// Gets context menu items
        /// </summary>
        /// <param name="targetEntities">Target entities</param>
        /// <param name="focusedEntity">Focused entity</param>
        public override List<IContextMenuItem> GetContextMenuItems(List<ReportGroup> targetEntities, ReportGroup focusedEntity = null)
        {
            // Must be stored before the items are built, because their execute and can-execute
            // callbacks read this field.
            _targetEntities = targetEntities;

            var actions = new List<IContextMenuItem>
            {
                new ContextMenuItem("PrintReportGroup",
                                    ProjectResources.PrintReportGroupCaption, ProjectResources.PrintReportGroupToolTip,
                                   PrintReportGroupExecute,
                                   PrintReportGroupCanExecute,_logger)
            };

            // The print item comes first; the base class items follow it.
            actions.AddRange(base.GetContextMenuItems(targetEntities, focusedEntity));
            return actions;
        }
    }
}
