/*
 * Code-behind for the simple order insert view. It fixes its describability and identifier
 * settings in the constructor and keeps its view model in the DataContext.
 */
using DevExpress.Xpf.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    /// <summary>
    /// Interaction logic for InsertSimpleOrderView.xaml.
    /// </summary>
    public partial class InsertSimpleOrderView : BaseEntityView, IInsertSimpleOrderView
    {
        public InsertSimpleOrderView()
        {
            InitializeComponent();
            // The setters are private, so these values stay fixed for the life of the view: not
            // standard describable, captioned with the order edit view's identifier text, and
            // IsIdentifierVisible always true.
            IsStandardDescribable = false;
            IdentifierCaption = Views.Resources.OrderEditView.IdentifierCaption;
        }

        public bool IsStandardDescribable { get; private set; }

        public string IdentifierCaption { get; private set; }

        public bool IsIdentifierVisible
        {
            get { return true; }
        }

        public IInsertSimpleOrderViewModel ViewModel
        {
            get { return this.DataContext as IInsertSimpleOrderViewModel; }
            set { DataContext = value; }
        }
    }
}
