/*
 * A route grid explorer detail view model that hands all of its dependencies to the
 * GridExplorerDetailViewModel<Route> base class. Through IDropViewModel it refuses every drop, so
 * dragged items can never be dropped on this grid.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Route = Fenrario.Apex.Client.Common.Core.Models.Route;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
	public class CompartmentRouteGridExplorerDetailViewModel : GridExplorerDetailViewModel<Route>, IDropViewModel
	{
		/// <summary>
		/// The constructor adds no logic of its own. Its arguments are passed to the base class in
		/// the same order, so any change to the base signature must be mirrored here.
		/// </summary>
		public CompartmentRouteGridExplorerDetailViewModel(ServerPersistableDataService serverPersistableDataService, IEventAggregator eventAggregator, IUnityContainer container, ITitleViewModel titleInfo, CorePersistableSettings coreSettings, IUserMessageService userMessageService, ICustomLogger customLogger, ManifestPersistableSettings manifestSettings)
			: base(serverPersistableDataService, eventAggregator, container, titleInfo, coreSettings, userMessageService, customLogger, manifestSettings)
		{ }

		#region IDropViewModel Members

		/// <summary>
		/// Determines whether a drop of the specified object is allowed.
		/// </summary>
		/// <param name="dropObject">The dropped object.</param>
		/// <returns>
		///   Always <c>false</c>.
		/// </returns>
		public bool DropAllowed(DropObject dropObject)
		{
			// Returns false for any dropObject, including null, without inspecting it.
			return false;
		}

		#endregion IDropViewModel Members
	}
}
