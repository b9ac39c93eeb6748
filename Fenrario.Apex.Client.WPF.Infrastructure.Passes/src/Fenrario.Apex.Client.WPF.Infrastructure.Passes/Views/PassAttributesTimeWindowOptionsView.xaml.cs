/*
 * Code-behind that adds nothing to BaseView but loading its markup, so all content and bindings of
 * this view live in the XAML.
 */
using Fenrario.Apex.Client.WPF.Foundation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views
{
    /// <summary>
    /// Interaction logic for PassAttributesTimeWindowOptionsView.xaml
    /// </summary>
    public partial class PassAttributesTimeWindowOptionsView : BaseView
    {
        #region Constructors

        public PassAttributesTimeWindowOptionsView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
