using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Planning.Resources;
using System.Windows.Controls;
using DevExpress.Xpf.Core;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    /// <summary>
    /// Standard View for Simple Recurring Order Edit
    /// </summary>
    public partial class SimpleRecurringOrderEditView : BaseEntityView, IStandardEntityView<SimpleRecurringOrder>, IResizingAwareView, ITabbed
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleRecurringOrderEditView" /> class.
        /// </summary>
        public SimpleRecurringOrderEditView()
        {
            this.InitializeComponent();
            // Name and description are not offered for this view. The identifier caption is taken
            // from the RecurringOrderEditView resources.
            this.IsStandardDescribable = false;
            this.IdentifierCaption = Views.Resources.RecurringOrderEditView.IdentifierCaption;
        }

        /// <summary>
        /// Gets the view model.
        /// </summary>
        public IEntityViewModel<SimpleRecurringOrder> ViewModel
        {
            // Returns null when DataContext is not an IEntityViewModel<SimpleRecurringOrder>.
            get { return this.DataContext as IEntityViewModel<SimpleRecurringOrder>; }
        }

        /// <summary>
        /// <code>true</code> if the standard name and description are available.
        /// </summary> 
        public bool IsStandardDescribable { get; private set; }

        /// <summary>
        /// Gets identifier caption.
        /// </summary>
        public string IdentifierCaption { get; private set; }

        /// <summary>
        /// <see cref="IdentifierCaption"/> is visible if true
        /// </summary> 
        public bool IsIdentifierVisible
        {
            get { return true; }
        }

        /// <summary>
        /// Does nothing when the tab control has no items; otherwise selects the first tab.
        /// </summary>
        public void SelectDefaultTab()
        {
            if (this.tabControl.HasItems)
            {
                this.tabControl.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Exposes the tab control declared in XAML so that callers can work with the tabs
        /// directly.
        /// </summary>
        public DXTabControl TabControl
        {
            get
            {
                return this.tabControl;
            }
        }
    }
}
