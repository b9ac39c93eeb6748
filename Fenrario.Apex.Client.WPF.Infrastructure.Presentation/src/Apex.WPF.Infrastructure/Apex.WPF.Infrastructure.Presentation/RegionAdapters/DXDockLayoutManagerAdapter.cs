/*
 * Lets Prism regions be hosted in a DevExpress DockLayoutManager. Each region it creates is an
 * AllActiveRegion, so all of its views count as active. For the region named "WorkspaceRegion" it
 * supplies an empty LayoutGroup root when none exists. It attaches WorkspaceRegionBehavior or
 * PeripheralRegionBehavior according to the region name, giving each behavior the host control,
 * container and logger, while other regions keep only the base behaviors.
 */
using DevExpress.Xpf.Docking;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.RegionBehaviors;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.RegionAdapters
{
    public class DXDockLayoutManagerAdapter : RegionAdapterBase<DockLayoutManager>
    {
        #region Fields

        private IUnityContainer _container;
        private ICustomLogger _customLogger;

        /// <summary>
        /// An attached Style property registered on this adapter type with no metadata, so any
        /// element can carry an ItemContainerStyle value.
        /// </summary>
        public static readonly DependencyProperty ItemContainerStyleProperty =
            DependencyProperty.RegisterAttached("ItemContainerStyle", typeof(Style), typeof(DXDockLayoutManagerAdapter), null);

        #endregion Fields

        #region Constructors

        public DXDockLayoutManagerAdapter(IRegionBehaviorFactory regionBehaviorFactory
            , IUnityContainer container
            , ICustomLogger customLogger
            )
            : base(regionBehaviorFactory)
        {
            _container = container;
            _customLogger = customLogger;
        }

        #endregion Constructors

        #region Methods

        protected override void Adapt(IRegion region, DockLayoutManager regionTarget)
        {
            // Only the workspace region gets a default root group, and an existing LayoutRoot is
            // left untouched.
            if (region.Name == "WorkspaceRegion" && regionTarget.LayoutRoot == null)
                regionTarget.LayoutRoot = new LayoutGroup();
        }

        protected override IRegion CreateRegion()
        {
            return new AllActiveRegion();
        }

        protected override void AttachBehaviors(IRegion region, DockLayoutManager regionTarget)
        {
            // The base behaviors are attached first, and the dock-specific behavior is added on
            // top of them.
            base.AttachBehaviors(region, regionTarget);

            if (region.Name == "WorkspaceRegion")
            {
                // The key check leaves a behavior already attached under this key in place instead
                // of adding a second one.
                if (!region.Behaviors.ContainsKey(WorkspaceRegionBehavior.BehaviorKey))
                {
                    region.Behaviors.Add(WorkspaceRegionBehavior.BehaviorKey, new WorkspaceRegionBehavior
                    {
                        HostControl = regionTarget,
                        Container = _container,
                        CustomLogger = _customLogger
                    });
                }
            }
            else if (region.Name == "PeripheralRegion")
            {
                // The peripheral region gets the same host control, container and logger as the
                // workspace behavior, under its own behavior key.
                if (!region.Behaviors.ContainsKey(PeripheralRegionBehavior.BehaviorKey))
                {
                    region.Behaviors.Add(PeripheralRegionBehavior.BehaviorKey, new PeripheralRegionBehavior
                    {
                        HostControl = regionTarget,
                        Container = _container,
                        CustomLogger = _customLogger
                    });
                }
            }
        }

        #endregion Methods
    }
}
