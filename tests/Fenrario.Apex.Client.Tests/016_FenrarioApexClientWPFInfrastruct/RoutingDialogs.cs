using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.Tests.InfrastructureCore;
using Fenrario.Apex.Client.Tests.InfrastructureServices;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Persistence;
using Microsoft.Practices.Prism.Events;
using Unity;
using Xunit;

namespace Fenrario.Apex.Client.Tests.InfrastructureRouting
{
	/// <summary>What the routing dialogs find in the container as the program sets it up for a user.</summary>
	internal sealed class RoutingDialogs
	{
		public readonly IUnityContainer Container = UnityLocator.NewContainer();
		public readonly EventAggregator Events = new EventAggregator();
		public readonly UserPermissions Permissions = new UserPermissions { PurchasedFeaturesEx = new PurchasableFeaturesEx[0] };
		public readonly ServiceDouble<IUserMessageService> MessageDouble = ServiceDouble<IUserMessageService>.Create(out _);
		public readonly ServiceDouble<IApplicationStatusService> StatusDouble = ServiceDouble<IApplicationStatusService>.Create(out _);

		public RoutingDialogs()
		{
			Container.RegisterInstance<IEventAggregator>(Events);
			Container.RegisterInstance<ICustomLogger>(new CustomLogger());
			Container.RegisterInstance(Permissions);
		}

		public IUserMessageService Messages => (IUserMessageService)(object)MessageDouble;

		public IApplicationStatusService Status => (IApplicationStatusService)(object)StatusDouble;

		public static RoutingPersistableSettings DefaultSettings()
		{
			var settings = new RoutingPersistableSettings();
			settings.SetDefaults();
			return settings;
		}

		/// <summary>
		/// Runs a command that hands its work to a background worker and returns when the dialog is no longer busy. The
		/// worker reports its progress and completion in the order it raises them, as on the UI thread.
		/// </summary>
		public static void RunInBackground(EditableViewModel viewModel, Action command)
		{
			var done = new ManualResetEventSlim();
			viewModel.PropertyChanged += (sender, e) =>
			{
				if (e.PropertyName == "IsBusy" && !viewModel.IsBusy)
				{
					done.Set();
				}
			};

			SynchronizationContext context = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(new InOrder());
			try
			{
				command();
			}
			finally
			{
				SynchronizationContext.SetSynchronizationContext(context);
			}

			Assert.True(done.Wait(TimeSpan.FromSeconds(10)), "the dialog is still busy");
		}

		private sealed class InOrder : SynchronizationContext
		{
			public override void Post(SendOrPostCallback callback, object state)
			{
				callback(state);
			}
		}
	}
}
