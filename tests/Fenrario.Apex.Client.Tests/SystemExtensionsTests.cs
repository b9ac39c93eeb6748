using System.Globalization;
using Fenrario.Base.SystemExtensions;
using Xunit;

namespace Fenrario.Apex.Client.Tests
{
	public class SystemExtensionsTests
	{
		[Fact]
		public void CultureListTakesDisplayNamesFromResources()
		{
			var list = new List<CultureInfo> { new CultureInfo("en-GB") }.GetKeyValueList();

			Assert.Equal("en-GB", list.Single().Key);
			Assert.Equal("English (UK)", list.Single().Value);
		}
	}
}
