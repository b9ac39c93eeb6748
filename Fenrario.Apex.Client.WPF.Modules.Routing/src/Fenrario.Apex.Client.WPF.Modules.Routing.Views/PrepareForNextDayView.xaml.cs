/*
 * PrepareForNextDayView is a dialog view that keeps its view model in DataContext and its lifetime
 * in step with the application status service. The constructor registers the view before the view
 * model is attached. Close reverses that setup: it lets the base dialog close, disposes the view
 * model and then unregisters the view.
 */
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Routing.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.Views
{
    /// <summary>
    /// Interaction logic for prepare for next day view.
    /// </summary>
    public partial class PrepareForNextDayView : BaseDialogView
    {
        #region - construction -

        public PrepareForNextDayView(PrepareForNextDayViewModel viewModel, IApplicationStatusService statusService, IEventAggregator eventAggregator)
        {
            InitializeComponent();

            _eventAggregator = eventAggregator;
            _statusService = statusService;
            // Registration happens here, before DataContext is set, so the status service sees the
            // view while ViewModel still returns null; Close undoes it.
            _statusService.RegisterView(this, true);
            
            ViewModel = viewModel;
        }

        #endregion

        #region - properties -

        public PrepareForNextDayViewModel ViewModel
        {
            // The getter uses "as", so it yields null rather than throwing when DataContext holds
            // some other type.
            get { return DataContext as PrepareForNextDayViewModel; }
            set { DataContext = value; }
        }

        #endregion

        #region - base override -

        public override void Close()
        {
            base.Close();

            // ViewModel is read back from DataContext after the base close, and Dispose is called
            // on whatever the getter returns.
            ViewModel.Dispose();
            _statusService.UnregisterView(this);
        }

        #endregion

        #region = Privae Members =

        private readonly IEventAggregator _eventAggregator;
        private readonly IApplicationStatusService _statusService;

        #endregion
    }
}
