using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using System;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    using DevExpress.Xpf.Core;
    
    /// <summary>
    /// Interaction logic for SKUEditView.xaml
    /// </summary>
    public partial class SKUEditView : BaseEntityView, IStandardEntityView<SKU>, ITabbed
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SKUEditView"/> class.
        /// </summary>
        public SKUEditView()
        {
            this.InitializeComponent();

            // If this view have a Standard Description, override this attribute store it and not show it
            IsStandardDescribable = true;
            // IdentifierCaption is never assigned in this class, so it stays null.
            IsIdentifierVisible = true;
        }

        /// <summary>
        /// Gets the view model.
        /// </summary>
        /// <value>
        /// The view model.
        /// </value>
        public IEntityViewModel<SKU> ViewModel
        {
            // There is no setter, so the DataContext must be assigned from outside. This returns
            // null when the DataContext is not an IEntityViewModel<SKU>.
            get { return this.DataContext as IEntityViewModel<SKU>; }
        }

        #region IStandardEntityView<TSKU> Members

        /// <summary>
        /// Gets the value to determine if property can be put to the requested state.
        /// </summary>
        /// <value>
        /// <c>true</c> if ([is standard describable]; otherwise, <c>false</c>.
        /// </value>
        public bool IsStandardDescribable
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the identifier caption to dynamically change based on which module is navigating to.
        /// </summary>
        /// <value>
        /// The IdentifierCaption to pass onto the view.
        /// </value>
        public String IdentifierCaption
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the value to determine if property can be put to the requested state.
        /// </summary>
        /// <value>
        /// <c>true</c> if ([is identifier visible]; otherwise, <c>false</c>.
        /// </value>
        public bool IsIdentifierVisible
        {
            get;
            private set;
        }

        #endregion

        /// <summary>
        /// Select Default Tab
        /// </summary>
        public void SelectDefaultTab()
        {
            // An empty tab control is left alone, since it has no item at index 0 to select.
            if (tabControl.HasItems)
                tabControl.SelectedIndex = 0;
        }

        /// <summary>
        /// The Tab Control for this view.
        /// </summary>
        public DXTabControl TabControl
        {
            // Exposes the XAML-defined tab control so callers can work with the tabs directly.
            get
            {
                return this.tabControl; 
            }
        }
    }
}
