using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.Tests.InfrastructureCore;
using Fenrario.Apex.Client.Tests.InfrastructureServices;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Unity;
using Xunit;

namespace Fenrario.Apex.Client.Tests.InfrastructureManifest
{
	/// <summary>A layover inserted after a stop of a route: the departures it may take, and its saving to the server.</summary>
	[Collection("ServiceLocator")]
	public class LayoverStopEditTests
	{
		private readonly ServiceDouble<IRouteManipulationService> _routing;
		private readonly LayoverStopViewModel _viewModel;
		private readonly Route _route = new Route { EntityKey = 1, LastStopIsDestination = true };
		private readonly ServiceableStop _middle = new ServiceableStop { EntityKey = 11 };
		private readonly ServiceableStop _last = new ServiceableStop { EntityKey = 12 };

		public LayoverStopEditTests()
		{
			IUnityContainer container = UnityLocator.NewContainer();
			container.RegisterInstance((IUserMessageService)(object)ServiceDouble<IUserMessageService>.Create(out _));
			container.RegisterInstance(new AdminUserSession());
			_routing = ServiceDouble<IRouteManipulationService>.Create(out var routing);
			ServiceDouble<IRouteTemplateManipulationService>.Create(out var templates);
			ServiceDouble<ICustomLogger>.Create(out var logger);
			_viewModel = new LayoverStopViewModel(routing, templates, logger);
			_route.Stops = new Stop[] { _middle, _last };
			_middle.Route = _route;
			_last.Route = _route;
		}

		private List<LayoverDepartureType> DeparturesOffered(Stop associatedStop)
		{
			_viewModel.Populate(new LayoverStop { AssociatedStop = associatedStop }, EntityEditState.New);
			return _viewModel.BaseViewModel.AvailableDepartureTypesCollection.Select(kvp => kvp.Value).ToList();
		}

		[Fact]
		public void NoFixedArrivalAtTheNextStopAfterTheLastStopWhenItIsTheDestination()
		{
			Assert.Contains(LayoverDepartureType.FixedArrival, DeparturesOffered(_middle));
			Assert.DoesNotContain(LayoverDepartureType.FixedArrival, DeparturesOffered(_last));

			_route.LastStopIsDestination = false;
			Assert.Contains(LayoverDepartureType.FixedArrival, DeparturesOffered(_last));
		}

		[Fact]
		public void ANewLayoverIsAddedAfterItsStopWithTheChosenDuration()
		{
			var layover = new LayoverStop { AssociatedStop = _middle };
			_viewModel.Populate(layover, EntityEditState.New);
			_viewModel.BaseViewModel.NeedsValidation = false;
			_viewModel.BaseViewModel.Duration = TimeSpan.FromMinutes(45);

			_viewModel.SaveCommand.Execute(null);

			var call = Assert.Single(_routing.CallsOf("AddLayoverStop"));
			Assert.Same(_middle, call[0]);
			var saved = Assert.IsType<LayoverStop>(call[1]);
			Assert.Same(_route, saved.Route);
			Assert.Equal(TimeSpan.FromMinutes(45), Assert.IsType<FixedDurationLayover>(saved.Departure).Duration);
		}
	}
}
