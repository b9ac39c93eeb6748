/*
 * Puts a planning license check in front of the generic list-view export. Both the full export and
 * the selected-items export go through the same chain before reaching EntityListViewExporter. If
 * there is no planning session mode, the planning license violation message is shown. A Modeling
 * session gets the modeling-session message. A customer who is not license-compliant gets the
 * violation message. Only a compliant customer in a non-modeling session reaches the base export.
 * The parameterless overloads pass an empty file name, and subclasses override them to supply a
 * name while keeping these checks.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Extensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Tools
{
    public class StrategicEntityListViewExporter<T> : EntityListViewExporter<T>
        where T : DomainEntity
    {
        /// <summary>
        /// Protected so derived exporters can use it; it is set here from the constructor argument.
        /// </summary>
        protected CustomerLicenseInfoService _licenseInfoService;

        public StrategicEntityListViewExporter(
            IEntityDataService<T> entityDataService,
            CustomerLicenseInfoService customerLicenseInfoService,
            IUnityContainer container,
            ICustomLogger logger,
            IUserMessageService userMessageService,
            IApplicationStatusService statusService) :
        base(entityDataService, container, logger, userMessageService, statusService)
        {
            _licenseInfoService = customerLicenseInfoService;
        }

        protected override void ExportItemsExecute()
        {
            ExportItemsExecute(string.Empty);
        }

        protected override void ExportItemsExecute(string fileName)
        {
            // A null session mode is treated as a license violation, not as an error, and nothing
            // is exported.
            if (!(PlanningSessionContext.GetPlanningSessionMode().HasValue))
            {
                _licenseInfoService.DisplayPlanningLicenseViolationMessage();
            }
            else
            {
                // The mode is read again, not cached, and is known to have a value on this branch.
                if (PlanningSessionContext.GetPlanningSessionMode().Value == SessionMode.Modeling)
                {
                    _licenseInfoService.DisplayModelingPlanningSessionMessage();
                }
                else
                {
                    if (!_licenseInfoService.CustomerIsPlanningLicenseCompliant())
                    {
                        _licenseInfoService.DisplayPlanningLicenseViolationMessage();
                    }
                    else
                    {
                        // Reached only when a session mode exists, it is not Modeling, and the
                        // customer is compliant.
                        base.ExportItemsExecute(fileName);
                    }
                }
            }
        }

        protected override void ExportSelectedItemsExecute()
        {
            ExportSelectedItemsExecute(string.Empty);
        }

        /// <summary>
        /// Same checks and order as ExportItemsExecute(string); only the final base call differs.
        /// </summary>
        protected override void ExportSelectedItemsExecute(string fileName)
        {
            if (!(PlanningSessionContext.GetPlanningSessionMode().HasValue))
            {
                _licenseInfoService.DisplayPlanningLicenseViolationMessage();
            }
            else
            {
                if (PlanningSessionContext.GetPlanningSessionMode().Value == SessionMode.Modeling)
                {
                    _licenseInfoService.DisplayModelingPlanningSessionMessage();
                }
                else
                {
                    if (!_licenseInfoService.CustomerIsPlanningLicenseCompliant())
                    {
                        _licenseInfoService.DisplayPlanningLicenseViolationMessage();
                    }
                    else
                    {
                        base.ExportSelectedItemsExecute(fileName);
                    }
                }
            }
        }
    }
}
