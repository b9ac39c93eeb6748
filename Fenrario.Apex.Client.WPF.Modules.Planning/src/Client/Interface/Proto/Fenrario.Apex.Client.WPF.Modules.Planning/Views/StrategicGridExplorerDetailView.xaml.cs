/*
 * Grid explorer detail view that gates exporting and printing behind a planning-session check.
 * Each of the four export and print overrides calls UserIsWithinPlanningConstraints and passes
 * control to the base action only when it returns true. Otherwise the license service shows a
 * message and the action is dropped. The session mode comes from PlanningSessionContext, and the
 * license service comes from the inherited _licenseInfoService field.
 */
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
	public class StrategicGridExplorerDetailView<T, TChild> : AlertGridExplorerDetailView<T, TChild> where T : DomainEntity where TChild : DomainEntity
	{
		public StrategicGridExplorerDetailView(EntityGridControl<TChild> entityGridControl, GridExplorerDetailViewModel<TChild> viewModel, IUnityContainer container, GridExplorerDetailContentView contentView, ManifestPersistableSettings manifestPersistableSettings, IEventAggregator eventAggregator)
			: base(entityGridControl, viewModel, container, contentView, manifestPersistableSettings, eventAggregator)

		{
		}

		protected override void ExportAllItemsExecute()
		{
			if (UserIsWithinPlanningConstraints())
			{
				base.ExportAllItemsExecute();
			}
		}

		protected override void ExportSelectedItemsExecute()
		{
			if (UserIsWithinPlanningConstraints())
			{
				base.ExportSelectedItemsExecute();
			}
		}

		protected override void PrintAllItemsExecute()
		{
			if (UserIsWithinPlanningConstraints())
			{
				base.PrintAllItemsExecute();
			}
		}

		protected override void PrintSelectedItemsExecute()
		{
			if (UserIsWithinPlanningConstraints())
			{
				base.PrintSelectedItemsExecute();
			}
		}

		/// <summary>
		/// Checks run in order: no session mode shows a license-violation message, Modeling mode
		/// shows the modeling message, and Real mode without license compliance shows a violation
		/// message. Any other mode passes without a compliance check.
		/// </summary>
		private bool UserIsWithinPlanningConstraints()
		{
			var isWithinConstraints = false;

			// The session mode is read again on each branch instead of being stored once.
			if (!PlanningSessionContext.GetPlanningSessionMode().HasValue)
			{
				_licenseInfoService.DisplayPlanningLicenseViolationMessage();
			}
			else if (PlanningSessionContext.GetPlanningSessionMode().Value == SessionMode.Modeling)
			{
				_licenseInfoService.DisplayModelingPlanningSessionMessage();
			}
			else if (PlanningSessionContext.GetPlanningSessionMode() == SessionMode.Real && !_licenseInfoService.CustomerIsPlanningLicenseCompliant())
			{
				_licenseInfoService.DisplayPlanningLicenseViolationMessage();
			}
			else
			{
				isWithinConstraints = true;
			}

			return isWithinConstraints;
		}
	}
}
