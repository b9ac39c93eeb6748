using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using System.ComponentModel;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// A Base class for view configuration views.
    /// </summary>
    public class EntityViewConfigurationView<T> : BaseDialogView, IEntityViewConfigurationView<T>
    {
        /// <summary>
        /// Constructor that accepts the ViewModel.
        /// </summary>
        /// <param name="viewModel">The underlying ViewModel the view uses.</param>
        public EntityViewConfigurationView(IEntityViewConfigurationViewModel<T> viewModel)
        {
            // ContentView is still null here, so the setter skips its refresh branch.
            ViewModel = viewModel;
            IsResizingAllowed = true;
            SizeToContentMode = SizeToContent.WidthAndHeight;

            ContentView = new EntityViewConfigurationContentView { DataContext = viewModel };
            ContentView.ParentView = this;
            // Copied once; afterwards only ViewModel_PropertyChanged updates MinHeight.
            MinHeight = ContentView.MinHeight;
            MinWidth = ContentView.MinWidth;
            HelpIdentifier = null;
            Content = ContentView;
        }

        /// <summary>
        /// Gets or sets the view that stores the individual views for the filter, column, and sorting settings of a view configuration.
        /// </summary>
        protected IEntityViewConfigurationContentView ContentView { get; set; }

        /// <summary>
        /// Only replacing the whole ViewConfiguration triggers a recompute; other property changes
        /// are ignored.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == "ViewConfiguration")
            {
                MinHeight = ContentView.RefreshHeight(ViewModel.ViewConfiguration.AllowFilterSetup,
                    ViewModel.ViewConfiguration.AllowColumnSetup,
                    ViewModel.ViewConfiguration.AllowSortingSetup);
            }
        }

        /// <summary>
        /// Gets or sets the ViewModel for the view.
        /// </summary>
        public IEntityViewConfigurationViewModel<T> ViewModel
        {
            get { return DataContext as IEntityViewConfigurationViewModel<T>; }
            set
            {
                // value must not be null, since its PropertyChanged is subscribed directly, and
                // its ViewConfiguration must be set once ContentView exists.
                DataContext = value;
                value.PropertyChanged += ViewModel_PropertyChanged;
                if (ContentView != null)
                {
                    ContentView.DataContext = value;
                    // Only the content height is refreshed here; this dialog's MinHeight is left
                    // unchanged.
                    ContentView.RefreshHeight(ViewModel.ViewConfiguration.AllowFilterSetup,
                        ViewModel.ViewConfiguration.AllowColumnSetup,
                        ViewModel.ViewConfiguration.AllowSortingSetup);
                }
            }
        }
    }
}
