using System.ComponentModel;
using Fenrario.Apex.Client.Common.LatitudeComponents;
using Fenrario.Base.SystemExtensions;
using Xunit;

namespace Fenrario.Apex.Client.Tests.LatitudeComponentsTests
{
	public class LatitudeComponentsTests
	{
		[Fact]
		public void CatalogDescribesEachComponentWithItsTitleAndGroup()
		{
			var components = new ComponentCatalog().GetAllComponents();

			var orderStatus = components.Single(c => c.Component == LatitudeComponents.OrderStatus);
			Assert.Equal("Order Status", orderStatus.Title);
			Assert.Equal("Customer Service", orderStatus.Group.Title);
			Assert.True(orderStatus.HasMobileSupport);
			Assert.All(components, c => Assert.False(string.IsNullOrEmpty(c.Title) || string.IsNullOrEmpty(c.Description) || string.IsNullOrEmpty(c.Group.Title), c.Component.ToString()));
			Assert.Equal(components.Count, components.Select(c => c.Component).Distinct().Count());
		}

		[Theory]
		[InlineData(LatitudeComponents.None)]
		[InlineData(LatitudeComponents.Routing | LatitudeComponents.Dispatching)]
		public void DescriptorTakesExactlyOneComponent(LatitudeComponents component)
		{
			Assert.Throws<InvalidEnumArgumentException>(() => new LatitudeComponentDescriptor(component, "title", "description", new ComponentGroupCatalog().Routing));
		}

		[Fact]
		public void ComponentsAreFormattedAndParsedByName()
		{
			var localizer = EnumLocalizer.NewBuilder().RegisterAssembly(typeof(LatitudeComponents).Assembly).Build();

			Assert.Equal("TravelPathEstimator", localizer.ToLocalizedString(LatitudeComponents.TravelPathEstimator));
			Assert.Equal("Modeling", localizer.GetLocalizedDictionary(typeof(LatitudeComponents))["Modeling"]);
			Assert.Equal(LatitudeComponents.FleetView, "fleetview".ToEnum<LatitudeComponents>());
		}
	}
}
