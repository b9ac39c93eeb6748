using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Xunit;

namespace Fenrario.Apex.Client.Tests.WpfFoundation
{
	public class DelegateCommandExTests
	{
		[Fact]
		public void ExecutesAndAnswersThroughItsDelegatesWithTheParameterOfItsType()
		{
			var executed = new List<string>();
			var command = new DelegateCommandEx<string>(executed.Add, s => s != "locked");

			command.Execute("route 7");

			Assert.Equal(new[] { "route 7" }, executed);
			Assert.True(command.CanExecute("route 8"));
			Assert.False(command.CanExecute("locked"));

			int runs = 0;
			bool allowed = false;
			var plain = new DelegateCommandEx(() => runs++, () => allowed);
			Assert.False(plain.CanExecute(null));
			allowed = true;
			Assert.True(plain.CanExecute("ignored"));
			plain.Execute(null);
			Assert.Equal(1, runs);
			Assert.True(new DelegateCommandEx(() => { }).CanExecute(null));
		}

		[Fact]
		public void CannotExecuteWhileItIsExecutingUnlessItIsAnAlwaysCommand()
		{
			DelegateCommandEx once = null;
			bool? onceCanExecuteInside = null;
			once = new DelegateCommandEx(() => onceCanExecuteInside = once.CanExecute(null), () => true);

			DelegateCommandEx always = null;
			bool? alwaysCanExecuteInside = null;
			always = new DelegateCommandEx(() => alwaysCanExecuteInside = always.CanExecute(null), () => true, true);

			DelegateCommandEx<object> unguarded = null;
			bool? unguardedCanExecuteInside = null;
			unguarded = new DelegateCommandEx<object>(o => unguardedCanExecuteInside = unguarded.CanExecute(o), disableCommandProcessing: true);

			once.Execute(null);
			always.Execute(null);
			unguarded.Execute(null);

			Assert.False(onceCanExecuteInside);
			Assert.True(alwaysCanExecuteInside);
			Assert.True(unguardedCanExecuteInside);
			Assert.True(once.CanExecute(null));
		}

		[Fact]
		public void AForcedCommandDoesNotExecuteWhenItCannotAndAFailingExecutionLeavesItExecutable()
		{
			int runs = 0;
			var forced = new DelegateCommandEx(() => runs++, () => false, isForceCanExecute: true);
			var plain = new DelegateCommandEx(() => runs++, () => false);

			forced.Execute(null);
			Assert.Equal(0, runs);
			plain.Execute(null);
			Assert.Equal(1, runs);

			var failing = new DelegateCommandEx(() => throw new InvalidOperationException("save failed"));
			Assert.Throws<InvalidOperationException>(() => failing.Execute(null));
			Assert.True(failing.CanExecute(null));
		}
	}
}
