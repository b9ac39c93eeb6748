/*
 * Edit view for a CompartmentType that marks itself as standard-describable with a visible
 * identifier, and exposes those flags through IStandardEntityView<CompartmentType>. Its view model
 * is read-only here and comes from whatever DataContext the view receives.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    using System.Windows;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Foundation.Extensions;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

    /// <summary>
    /// Interaction logic for CompartmentTypeEditView.xaml
    /// </summary>
    public partial class CompartmentTypeEditView : BaseEntityView, IStandardEntityView<CompartmentType>
    {
        public CompartmentTypeEditView()
        {
            InitializeComponent();

            // Set after InitializeComponent; the private setters mean only this class can change
            // these flags.
            IsStandardDescribable = true;
            IsIdentifierVisible = true;
        }

        #region Properties

        public IEntityViewModel<CompartmentType> ViewModel
        {
            get
            {
                return DataContext as IEntityViewModel<CompartmentType>;
            }
        }

        public bool IsStandardDescribable { get; private set; }

        /// <summary>
        /// Not assigned in this class, so it keeps its default of null.
        /// </summary>
        public string IdentifierCaption { get; private set; }

        public bool IsIdentifierVisible { get; private set; }

        #endregion // Properties
    }
}
