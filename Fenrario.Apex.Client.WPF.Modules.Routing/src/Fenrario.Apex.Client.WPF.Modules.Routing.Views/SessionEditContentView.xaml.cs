/*
 * SessionEditContentView is a BaseEntityView whose code-behind only loads its XAML. It has no view
 * model or state of its own here.
 */
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.Views
{
    /// <summary>
    ///   Interaction logic for SessionEditContentView.xaml
    /// </summary>
    public partial class SessionEditContentView : BaseEntityView
    {
        #region - construction -

        public SessionEditContentView()
        {
            InitializeComponent();
        }
        #endregion
    }
}
