using Fenrario.Apex.Client.Tests.InfrastructureServices;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Controls;
using Xunit;

namespace Fenrario.Apex.Client.Tests.InfrastructureMapping
{
	public class MapSearchHistoryTests
	{
		[Fact]
		public void TheLatestThousandSearchesAreSavedAndStoredSearchesComeBackOnce()
		{
			ServiceDouble<IClientConfigurationDataService> store = ServiceDouble<IClientConfigurationDataService>.Create(out IClientConfigurationDataService service);
			var history = new MapSearchHistory(service);
			history.AddRange(Enumerable.Range(1, 1005).Select(i => "search " + i));

			history.Serialize();

			Assert.Same(history, Assert.Single(store.CallsOf("Save"))[0]);
			Assert.Equal(1000, history.Count);
			Assert.Equal("search 6", history.First());
			Assert.Equal("search 1005", history.Last());

			var stored = new MapSearchHistory(service) { "Dallas", "Austin" };
			store.Answer = (method, args) => method.Name == "Restore" ? stored : null;
			var restored = new MapSearchHistory(service) { "Austin" };

			restored.Deserialize();

			Assert.Equal(new[] { "Austin", "Dallas" }, restored);
		}
	}
}
