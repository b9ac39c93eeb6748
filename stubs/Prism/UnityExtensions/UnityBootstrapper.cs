// Stands in for Prism 4 (Microsoft.Practices.Prism.UnityExtensions): the bootstrapper that starts the application on a
// Unity container, registers the framework's services and runs the overridable steps, each after those it builds on.
using System;
using System.Collections.Generic;
using System.Windows;
using CommonServiceLocator;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Logging;
using Microsoft.Practices.Prism.Regions;
using Unity;

namespace Microsoft.Practices.Prism.UnityExtensions
{
    /// <summary>
    /// Runs, in order: the logger that the application set, the container and its configuration, the service locator,
    /// the region adapter mappings, the default region behaviours, the shell and its regions, the modules.
    /// </summary>
    public abstract class UnityBootstrapper
    {
        protected ILoggerFacade Logger { get; set; }

        protected IUnityContainer Container { get; private set; }

        public void Run()
        {
            Log("Creating the Unity container.");
            Container = new UnityContainer();

            Log("Configuring the Unity container.");
            ConfigureContainer();

            Log("Configuring the service locator.");
            var serviceLocator = Container.Resolve<IServiceLocator>();
            ServiceLocator.SetLocatorProvider(() => serviceLocator);

            Log("Configuring the region adapter mappings.");
            var regionManager = Container.Resolve<IRegionManager>() as RegionManager;
            RegionAdapterMappings adapterMappings = ConfigureRegionAdapterMappings();

            Log("Configuring the default region behaviours.");
            ConfigureDefaultRegionBehaviors();

            if (regionManager != null)
            {
                regionManager.AdapterMappings = adapterMappings;
                RegionManager.HostRegionManager = regionManager;
            }

            Log("Creating the shell.");
            CreateShell();
            RegionManager.UpdateRegions();

            Log("Initializing the modules.");
            InitializeModules();

            Log("The bootstrapper sequence is complete.");
        }

        /// <summary>
        /// Registers the framework's services that the application has not registered itself: the logger, the event
        /// aggregator (under its interface and its class alike), the region manager, the region adapter mappings, the
        /// region behaviour factory and the service locator over the container.
        /// </summary>
        protected virtual void ConfigureContainer()
        {
            if (Logger != null)
            {
                RegisterInstanceIfMissing<ILoggerFacade>(Logger);
            }

            var eventAggregator = new EventAggregator();
            RegisterInstanceIfMissing<IEventAggregator>(eventAggregator);
            RegisterInstanceIfMissing(eventAggregator);
            RegisterInstanceIfMissing<IRegionManager>(new RegionManager());
            RegisterInstanceIfMissing(new RegionAdapterMappings());
            RegisterInstanceIfMissing<IRegionBehaviorFactory>(new RegionBehaviorFactory());
            RegisterInstanceIfMissing<IServiceLocator>(new UnityServiceLocatorAdapter(Container));
        }

        /// <summary>
        /// Returns the container's region adapter mappings, to which the application adds its adapters.
        /// </summary>
        protected virtual RegionAdapterMappings ConfigureRegionAdapterMappings()
        {
            return Container.Resolve<RegionAdapterMappings>();
        }

        /// <summary>
        /// Returns the container's region behaviour factory, to which the application adds its default behaviours.
        /// </summary>
        protected virtual IRegionBehaviorFactory ConfigureDefaultRegionBehaviors()
        {
            return Container.Resolve<IRegionBehaviorFactory>();
        }

        protected abstract DependencyObject CreateShell();

        protected abstract void InitializeModules();

        private void RegisterInstanceIfMissing<T>(T instance)
        {
            if (!Container.IsRegistered<T>())
            {
                Container.RegisterInstance(instance);
            }
        }

        private void Log(string message)
        {
            if (Logger != null)
            {
                Logger.Log(message, Category.Debug);
            }
        }

        /// <summary>
        /// The Common Service Locator over the Unity container.
        /// </summary>
        private sealed class UnityServiceLocatorAdapter : ServiceLocatorImplBase
        {
            private readonly IUnityContainer _container;

            public UnityServiceLocatorAdapter(IUnityContainer container)
            {
                _container = container;
            }

            protected override object DoGetInstance(Type serviceType, string key)
            {
                return _container.Resolve(serviceType, key);
            }

            protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
            {
                return _container.ResolveAll(serviceType);
            }
        }
    }
}
