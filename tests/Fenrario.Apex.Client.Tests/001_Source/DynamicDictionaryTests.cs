using System.Linq.Dynamic;
using Xunit;

namespace Fenrario.Apex.Client.Tests.WpfFoundation
{
	public class DynamicDictionaryTests
	{
		[Fact]
		public void AValueIsReadOnlyAsItsOwnTypeAndIsNullWhenMissing()
		{
			var arrival = new DateTime(2024, 3, 1, 8, 30, 0);
			var values = new DynamicDictionary
			{
				Values = new Dictionary<string, object> { { "Route", "R-12" }, { "Arrival", arrival }, { "Miles", 12.5 }, { "Stops", 9 } }
			};

			Assert.Equal("R-12", values.GetStringValue("Route"));
			Assert.Equal(arrival, values.GetDateTimeValue("Arrival"));
			Assert.Equal(12.5, values.GetDoubleValue("Miles"));
			Assert.Equal(9, values.GetIntValue("Stops"));
			Assert.Equal(9, values.GetValue("Stops"));

			Assert.Null(values.GetStringValue("Stops"));
			Assert.Null(values.GetDoubleValue("Stops"));
			Assert.Null(values.GetIntValue("Miles"));
			Assert.Null(values.GetDateTimeValue("Route"));
			Assert.Null(values.GetValue("Driver"));
			Assert.Null(new DynamicDictionary().GetValue("Route"));
		}
	}
}
