using System.Reflection;
using Fenrario.Apex.Client.Common.Foundation.Tools;
using Xunit;

namespace Fenrario.Apex.Client.Tests.Foundation
{
	public class GenericsHelperTests
	{
		private class ViewBase
		{
			private string InitializeForEntityType<T>() => "base " + typeof(T).Name;
		}

		private class View : ViewBase
		{
			private string SetLookupText<T>(string text, bool clear) => typeof(T).Name + ":" + text + ":" + clear;

			private string SetLookupText<T>() => typeof(T).Name;

			private static List<T> PutEntityInList<T>(T entity) => new List<T> { entity };

			private void Fail<T>() => throw new InvalidOperationException("no " + typeof(T).Name);
		}

		[Fact]
		public void InvokesTheGenericMethodWithAsManyParametersForTheTypeArgument()
		{
			var view = new View();

			Assert.Equal("String:abc:True", GenericsHelper.InvokeGenericMethod(typeof(View), "SetLookupText", view, typeof(string), "abc", true));
			Assert.Equal("Int32", view.GetType().InvokeGenericMethod("SetLookupText", view, typeof(int), null));
			Assert.Equal("base Guid", GenericsHelper.InvokeGenericMethod(view, "InitializeForEntityType", typeof(Guid), null));
			var list = GenericsHelper.InvokeGenericMethod(typeof(View), "PutEntityInList", null, typeof(string), new object[] { "stop" });
			Assert.Equal(new List<string> { "stop" }, list);
		}

		[Fact]
		public void AMissingMethodOrAFailureInTheMethodSurfacesAsItself()
		{
			var view = new View();

			Assert.Throws<MissingMethodException>(() => GenericsHelper.InvokeGenericMethod(typeof(View), "SetLookupText", view, typeof(string), "abc"));
			var failure = Assert.Throws<InvalidOperationException>(() => GenericsHelper.InvokeGenericMethod(view, "Fail", typeof(View), null));
			Assert.Equal("no View", failure.Message);
		}

		[Fact]
		public void ReadableTypeNameWritesTheTypeArguments()
		{
			Assert.Equal("Dictionary<String, List<Int32>>", GenericsHelper.GetReadableTypeName(typeof(Dictionary<string, List<int>>)));
			Assert.Equal("String", GenericsHelper.GetReadableTypeName(typeof(string)));
		}
	}
}
