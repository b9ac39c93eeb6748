/*
 * Code-behind for the strategic routed solution import options view; it loads the XAML and exposes
 * DataContext as a typed import view model.
 */
using System.Windows.Controls;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Views
{
    /// <summary>
    /// Interaction logic for StrategicRoutedSolutionImportOptionsView.xaml
    /// </summary>
    public partial class StrategicRoutedSolutionImportOptionsView : BaseView, IEntityImportOptionsView<ImportStrategicRoutedSolutionInfo>
    {
        /// <summary>
        /// No view model is taken here, so the ViewModel setter or an inherited DataContext must
        /// provide one.
        /// </summary>
        public StrategicRoutedSolutionImportOptionsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The getter yields null when DataContext is not an
        /// IEntityImportViewModel&lt;ImportStrategicRoutedSolutionInfo&gt;.
        /// </summary>
        public IEntityImportViewModel<ImportStrategicRoutedSolutionInfo> ViewModel
        {
            get { return DataContext as IEntityImportViewModel<ImportStrategicRoutedSolutionInfo>; }
            set { DataContext = value; }
        }
    }
}
