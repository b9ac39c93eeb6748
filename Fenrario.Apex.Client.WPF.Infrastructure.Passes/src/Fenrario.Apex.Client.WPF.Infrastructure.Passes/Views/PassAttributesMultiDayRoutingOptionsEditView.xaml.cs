/*
 * Code-behind for the multi-day routing options editor; apart from loading its XAML it adds
 * nothing to the base view it derives from.
 */
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views
{
    /// <summary>
    /// Interaction logic for PassAttributesMultiDayRoutingOptionsEditView.xaml
    /// </summary>
    public partial class PassAttributesMultiDayRoutingOptionsEditView : BaseView
    {
        #region Constructors

        public PassAttributesMultiDayRoutingOptionsEditView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
