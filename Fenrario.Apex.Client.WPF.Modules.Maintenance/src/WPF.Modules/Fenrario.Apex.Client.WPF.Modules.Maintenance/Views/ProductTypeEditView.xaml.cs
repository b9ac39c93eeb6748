/*
 * Code-behind for the product type editor that provides what a standard entity editor expects: the
 * view model, read from the DataContext, and flags set in the constructor that enable standard
 * descriptions and show the identifier.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    /// <summary>
    /// Interaction logic for ProductTypeEditView.xaml
    /// </summary>
    public partial class ProductTypeEditView : IStandardEntityView<ProductType>
    {
        public ProductTypeEditView()
            : base()
        {
            InitializeComponent();

            // Both flags have private setters and are set only here, so they stay true for the
            // life of the view.
            IsStandardDescribable = true;
            IsIdentifierVisible = true;
        }

        /// <summary>
        /// The view model this view supports.
        /// </summary>
        public IEntityViewModel<ProductType> ViewModel
        {
            // Returns null when the DataContext is not a ProductType entity view model.
            get { return DataContext as IEntityViewModel<ProductType>; }
        }

        public bool IsStandardDescribable { get; private set; }
        public string IdentifierCaption { get; private set; }
        public bool IsIdentifierVisible { get; private set; }
    }
}
