using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// Interaction logic for ViewStatusView.xaml
    /// </summary>
    public partial class ViewStatusView : UserControl, IViewStatusView
    {
        #region ViewStatusView Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public ViewStatusView()
        {
            InitializeComponent();
        }

        #endregion
        #region IViewStatusView Members
        /// <summary>
        /// Represents the view model of the view status which holds status data.
        /// </summary>
        public IViewStatusViewModel ViewModel
        {
            get
            {
                // DataContext is the only storage, so without a local value this returns the view
                // model inherited from a parent, or null if its type does not match.
                return this.DataContext as IViewStatusViewModel;
            }
            set
            {
                // Child elements inherit DataContext, so their XAML bindings resolve against this
                // view model.
                this.DataContext = value;
            }
        }

        #endregion
    }
}
