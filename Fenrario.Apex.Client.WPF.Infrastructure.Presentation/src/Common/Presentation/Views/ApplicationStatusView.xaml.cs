/*
 * Shows the application status bar and chooses which active-session item ActiveSessionLink
 * displays. The choice is made first from the user's permissions at construction, then from the
 * session type the user picks. Users with both routing and planning permissions also get a
 * session-type link. The view model is held as the DataContext.
 */
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Editors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// Interaction logic for ApplicationStatusView.xaml
    /// </summary>
    public partial class ApplicationStatusView : IApplicationStatusView
    {
        #region Constructor.

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationStatusView"/> class.
        /// </summary>
        public ApplicationStatusView(IApplicationStatusViewModel viewModel)
        {
            InitializeComponent();
            ViewModel = viewModel;
            // With both permissions, the session type link is inserted at the active session
            // link's current index, which places it just before that link.
            if (UserPermissions.HasRouting && UserPermissions.HasPlanning)
            {
                //Insert current session type item.
                var currentSessionTypeLink = new BarStaticItemLink { Name = "CurrentSessionTypeLink", BarItemName = CurrentSessionTypeItem.Name };
                int linkIndex = ApplicationBar.ItemLinks.IndexOf(ActiveSessionLink);
                ApplicationBar.ItemLinks.Insert(linkIndex, currentSessionTypeLink);
            }
            // Routing takes precedence: the early return means the planning-only branch runs only
            // when the user lacks routing permission.
            if (UserPermissions.HasRouting)
            {
                ActiveSessionLink.BarItemName = ActivePlanningSessionItem.Name;
                return;
            }
            if (UserPermissions.HasPlanning)
            {
                ActiveSessionLink.BarItemName = ActiveStrategicRoutingSessionItem.Name;
            }
        }

        #endregion

        #region Methods.

        private void SessionType_OnEditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // The new value is compared as a Type. DailyRoutingSession selects the planning item
            // and RollingRoutingSession selects the rolling item. Any other value, including
            // StrategicRoutingSession, null or a value that is not a Type, falls through to the
            // strategic item.
            if (e.NewValue as System.Type == typeof(DailyRoutingSession))
            {
                ActiveSessionLink.BarItemName = ActivePlanningSessionItem.Name;
                return;
            }
            if (e.NewValue as System.Type == typeof(RollingRoutingSession))
            {
                ActiveSessionLink.BarItemName = ActiveRollingSessionItem.Name;
                return;
            }
            ActiveSessionLink.BarItemName = ActiveStrategicRoutingSessionItem.Name;
        }
        #endregion

        #region Properties.
        
        public IApplicationStatusViewModel ViewModel
        {
            get { return DataContext as IApplicationStatusViewModel; }
            set { DataContext = value; }    
        }
        #endregion
    }
}
