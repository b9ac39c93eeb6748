namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator
{
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Windows;

    using Microsoft.Practices.Prism.Regions;

    using Fenrario.Apex.Client.WPF.Foundation.Behaviors;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Services;

    /// <summary>
    /// Makes the modal dialog region of the shell: each view activated in it is shown in a modal window over the shell,
    /// which closes when the view is deactivated (its dialog asks to close).
    /// </summary>
    public class ModalDialogRegionAdapter : RegionAdapterBase<Window>
    {
        /// <summary>
        /// Each view is mapped to the window that hosts it, so removing the view from the active
        /// views can close that window.
        /// </summary>
        private readonly Dictionary<object, IWindow> _windows = new Dictionary<object, IWindow>();

        public ModalDialogRegionAdapter(IRegionBehaviorFactory regionBehaviorFactory)
            : base(regionBehaviorFactory)
        {
        }

        protected override IRegion CreateRegion()
        {
            // In an AllActiveRegion every added view is active at once, so each view gets its own
            // dialog when it is added.
            return new AllActiveRegion();
        }

        protected override void Adapt(IRegion region, Window regionTarget)
        {
            region.ActiveViews.CollectionChanged += (sender, e) =>
            {
                // Add opens one window per new view, and Remove closes the window of each view
                // that still has an entry. Other actions, such as Reset, are ignored.
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (object view in e.NewItems)
                    {
                        ShowDialog(view, regionTarget);
                    }
                }
                else if (e.Action == NotifyCollectionChangedAction.Remove)
                {
                    foreach (object view in e.OldItems)
                    {
                        IWindow window;
                        if (_windows.TryGetValue(view, out window))
                        {
                            window.Close();
                        }
                    }
                }
            };
        }

        /// <summary>
        /// The shell is the host of the dialogs, not a view of the region: no default behaviour is attached to it.
        /// </summary>
        protected override void AttachBehaviors(IRegion region, Window regionTarget)
        {
        }

        private void ShowDialog(object view, Window owner)
        {
            var window = new ModalWindowWrapper(new ModalDialogWaitService()) { Content = view, Owner = owner };

            var resizingAwareView = view as IResizingAwareView;
            // The size is set only when the view supplies one. SetInitialSize takes the height
            // before the width.
            if (resizingAwareView != null && resizingAwareView.DefaultSize.HasValue)
            {
                window.SetInitialSize(resizingAwareView.DefaultSize.Value.Height, resizingAwareView.DefaultSize.Value.Width);
            }

            // The entry is removed when Show returns or throws.
            _windows[view] = window;
            try
            {
                window.Show();
            }
            finally
            {
                _windows.Remove(view);
            }
        }
    }
}
