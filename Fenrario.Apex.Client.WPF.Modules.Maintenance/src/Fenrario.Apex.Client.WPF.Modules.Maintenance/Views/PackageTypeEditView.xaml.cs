/*
 * Code-behind for the PackageType editing view, marked standard-describable with its identifier
 * shown; both flags are fixed once the constructor has run, since their setters are private.
 */
using System.Diagnostics.CodeAnalysis;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views {
    public partial class PackageTypeEditView : BaseEntityView, IStandardEntityView<PackageType> {
        /// <summary>
        /// No view model is passed in; ViewModel reads whatever DataContext the view is given and
        /// returns null unless it is an IEntityViewModel&lt;PackageType&gt;.
        /// </summary>
        public PackageTypeEditView() {
            this.InitializeComponent();
            this.IsStandardDescribable = true;
            this.IsIdentifierVisible = true;
        }

        #region IEntityView implementation

        public IEntityViewModel<PackageType> ViewModel {
            get { return this.DataContext as IEntityViewModel<PackageType>; }
        }
        public bool IsStandardDescribable { get; private set; }
        public string IdentifierCaption { get; private set; }
        public bool IsIdentifierVisible { get; private set; }

        #endregion
    }
}
