using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Xunit;

namespace Fenrario.Apex.Client.Tests.WpfFoundation
{
	public class ThreadHelperTests
	{
		[Fact]
		public void BackgroundWorkIsCancelledThroughItsHandleAndCompletesItEvenWhenItFails()
		{
			var started = new ManualResetEventSlim();
			bool sawCancellation = false;
			CompletionHandle retrieval = ThreadHelper.RunInBackground(cancellationToken =>
			{
				started.Set();
				sawCancellation = cancellationToken.WaitHandle.WaitOne(TimeSpan.FromSeconds(10));
			});
			var completed = new ManualResetEventSlim();
			retrieval.Completed += completed.Set;

			Assert.True(started.Wait(TimeSpan.FromSeconds(10)));
			Assert.False(retrieval.IsCompleted);
			retrieval.CancelAndWait();

			Assert.True(sawCancellation);
			Assert.True(retrieval.IsCompleted);
			Assert.True(completed.Wait(TimeSpan.FromSeconds(10)));

			CompletionHandle failing = ThreadHelper.RunInBackground(() => throw new InvalidOperationException("server down"));
			failing.Wait();
			Assert.True(failing.IsCompleted);
		}
	}
}
