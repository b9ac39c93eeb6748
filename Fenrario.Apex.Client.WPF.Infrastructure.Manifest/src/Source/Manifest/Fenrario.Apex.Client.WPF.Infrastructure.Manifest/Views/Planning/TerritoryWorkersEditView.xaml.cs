/*
 * Code-behind for the territory workers editor, whose only logic is exposing the DataContext as
 * the territory view model.
 */
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning
{
    /// <summary>
    /// Interaction logic for TerritoryWorkersEditView.xaml
    /// </summary>
    public partial class TerritoryWorkersEditView : IEntityView<Common.Core.Models.Territory>
    {
        public TerritoryWorkersEditView()
        {
            InitializeComponent();
        }

        #region IEntityView<Common.Core.Models.Territory> Members

        /// <summary>
        /// Reading yields null when the DataContext is not an IEntityViewModel of Territory;
        /// assigning sets the DataContext.
        /// </summary>
        public Presentation.Interfaces.IEntityViewModel<Common.Core.Models.Territory> ViewModel
        {
            get { return this.DataContext as Presentation.Interfaces.IEntityViewModel<Common.Core.Models.Territory>; }
            set { this.DataContext = value; }
        }

        #endregion
    }
}
