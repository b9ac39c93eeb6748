/*
 * Lookup view for service pattern sets. It passes its view model, content view, grid and services
 * to the generic entity lookup base class. Populate is its only addition: it hands a recurring
 * order and a mode flag to the view model before the lookup is used.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
	public class ServicePatternSetLookupView : EntityLookupView<ServicePatternSet>, IServicePatternSetLookupView
	{
		public ServicePatternSetLookupView(ServicePatternSetLookupViewModel viewModel, ServicePatternSetLookupContentView contentView, EntityGridControl<ServicePatternSet> gridControl,
			IApplicationStatusService statusService, PresentationPersistableSettings persistableSettings, IUnityContainer container)
			: base(viewModel, contentView, gridControl, statusService, persistableSettings, container)
		{
		}

		/// <summary>
		/// Sets IsResolutionMode before RecurringOrder; when the flag is omitted it is false.
		/// </summary>
		public void Populate(RecurringOrder recurringOrder, bool isResolutionMode = false)
		{
			ViewModel.IsResolutionMode = isResolutionMode;
			ViewModel.RecurringOrder = recurringOrder;
		}

		/// <summary>
		/// Yields null when Content is not an EntityLookupContentView.
		/// </summary>
		protected EntityLookupContentView ContentView
		{
			get { return Content as EntityLookupContentView; }
		}

		/// <summary>
		/// Yields null when the base view model is not a ServicePatternSetLookupViewModel, so
		/// Populate would then throw.
		/// </summary>
		protected ServicePatternSetLookupViewModel ViewModel
		{
			get { return base.ViewModel as ServicePatternSetLookupViewModel; }
		}
	}
}
