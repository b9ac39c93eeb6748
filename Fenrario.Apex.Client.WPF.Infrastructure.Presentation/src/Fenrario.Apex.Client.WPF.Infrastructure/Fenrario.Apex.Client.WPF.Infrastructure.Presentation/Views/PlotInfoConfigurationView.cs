/*
 * Non-resizable dialog that builds its content only once it gets a matching view model. Each time
 * the DataContext changes to an EntityPlotInfoConfigurationViewModel of T, a new content view is
 * created, bound to it and given this dialog as its parent.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// A view that enables the configuration settings for a particular view.
    /// </summary>
    public class PlotInfoConfigurationView<T>: BaseDialogView where T : DomainEntity
    {
        public PlotInfoConfigurationView()
        {
            IsResizingAllowed = false;
            SizeToContentMode = SizeToContent.WidthAndHeight;
            // Content is built in this handler, so it appears only after a view model is assigned.
            DataContextChanged += new DependencyPropertyChangedEventHandler(PlotInfoConfigurationView_DataContextChanged); 

        }

        /// <summary>
        /// Gets the ViewModel using for the associated view.
        /// </summary>
        public EntityPlotInfoConfigurationViewModel<T> ViewModel
        {
            get { return DataContext as EntityPlotInfoConfigurationViewModel<T>; }
            set { DataContext = value; }
        }

        private void PlotInfoConfigurationView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Any other or null DataContext leaves the current content unchanged.
            if ((DataContext != null) && (DataContext is EntityPlotInfoConfigurationViewModel<T>))
            {
                var viewModel = new PlotInfoConfigurationContentView { DataContext = ViewModel };
                viewModel.ParentView = this;
                Content = viewModel;
            }

        }
    }
}
