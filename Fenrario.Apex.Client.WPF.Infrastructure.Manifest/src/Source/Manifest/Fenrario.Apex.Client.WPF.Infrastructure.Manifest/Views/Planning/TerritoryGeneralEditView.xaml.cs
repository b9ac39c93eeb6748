/*
 * Code-behind for the general territory editor. The ViewModel property is a typed view of the
 * DataContext, and the two pass combo boxes refresh their lists from the view model each time
 * their popup opens, so the choices reflect the current session.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using DevExpress.Xpf.Editors;
using Fenrario.Apex.Client.Common.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning
{
	/// <summary>
	/// Interaction logic for TerritoryGeneralEditView.xaml
	/// </summary>
    public partial class TerritoryGeneralEditView : IEntityView<Common.Core.Models.Territory>
	{
        public TerritoryGeneralEditView()
		{
			InitializeComponent();
		}

        #region IEntityView<Territory> Members

        /// <summary>
        /// Getter yields null when the DataContext is not a territory entity view model; the setter
        /// replaces the DataContext.
        /// </summary>
        public Presentation.Interfaces.IEntityViewModel<Common.Core.Models.Territory> ViewModel
        {
            get { return this.DataContext as Presentation.Interfaces.IEntityViewModel<Common.Core.Models.Territory>; }
            set { this.DataContext = value; }
        }

		#endregion

		/// <summary>
		/// Refreshes the create-territories passes for the current session just before the list
		/// shows; the handler expects the DataContext to be a TerritoryViewModel.
		/// </summary>
		private void CreateTerritoriesPassComboBoxEdit_PopupOpening(object sender, OpenPopupEventArgs e)
		{
			(ViewModel as TerritoryViewModel).UpdateCreateTerritoriesPassesForCurrentSession();
		}

		/// <summary>
		/// Same refresh, for the assign-days passes, with the same expectation on the DataContext.
		/// </summary>
		private void AssignDaysPassComboBoxEdit_PopupOpening(object sender, OpenPopupEventArgs e)
		{
			(ViewModel as TerritoryViewModel).UpdateAssignDaysPassesForCurrentSession();
		}
	}
}
