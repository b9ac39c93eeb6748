/*
 * Hosts the criteria form for a date range, session and route ID report, built on a base view that
 * receives the container, report and view model. The constructor lays out the XAML, puts the
 * options view into its placeholder, registers itself with the application status service and then
 * binds the typed view model. Close undoes that registration.
 */
#region

using System.ComponentModel;
using System.Windows;
using DevExpress.Xpf.Editors;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels;

#endregion

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    public partial class ReportCriteriaDateRangeSessionRouteIdView
    {
        #region Initialization
        
        private readonly IUnityContainer _container;
        private readonly IApplicationStatusService _statusService;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container"></param>
        /// <param name="report"></param>
        /// <param name="viewModel"></param>
        public ReportCriteriaDateRangeSessionRouteIdView(IUnityContainer container, Report report, BaseReportViewModel viewModel, IApplicationStatusService statusService)
            : base(container, report, viewModel)
        {
            // In the designer the container is not kept, so _container stays null there.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _container = container;
            }//if


            // Must run before ReportOptionsPlaceholder is touched, since that named element is
            // created here.
            InitializeComponent();

            if (OptionsView != null)
            {
                ReportOptionsPlaceholder.Content = OptionsView;
            }
            else
            {
                ReportOptionsPlaceholder.Content = null;
            }

            _statusService = statusService;
            // Paired with UnregisterView in Close, which runs after the base Close.
            _statusService.RegisterView(this, true);

            // The as cast yields null for any other view model type, and the setter then leaves
            // DataContext as it was.
            ViewModel = viewModel as DateRangeSessionRouteIdViewModel;

        }//ctor

        /// <summary>
        ///  ViewModel
        /// </summary>
        public DateRangeSessionRouteIdViewModel ViewModel
        {
            get { return DataContext as DateRangeSessionRouteIdViewModel; }
			set
			{
				if (value != null)
				{
					DataContext = value;
					InitializeControl();
				}
			}
		}//prop
		#endregion

		#region Cleanup
		public override void Close()
		{
			base.Close();
			_statusService.UnregisterView(this);
		}
		#endregion
		
		#region Private Methods
		private void InitializeControl()
        {
	        
        }//Initialize
        #endregion
    }
}
