/*
 * Code-behind for the worker edit view. It exposes its DataContext as the worker view model,
 * reports itself as not standard describable with an identifier that is always visible, and gives
 * callers its tab control along with a way to return to the first tab.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    using System;

    using DevExpress.Xpf.Core;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

    /// <summary>
    /// Interaction logic for WorkerEditView.xaml
    /// </summary>
    public partial class WorkerEditView : IStandardEntityView<Worker>, ITabbed
    {
        public WorkerEditView()
        {
            this.InitializeComponent();
            this.IsStandardDescribable = false;
        }

        public IEntityViewModel<Worker> ViewModel
        {
            get { return this.DataContext as IEntityViewModel<Worker>; }
        }

        public Boolean IsStandardDescribable { get; private set; }

        public String IdentifierCaption { get; private set; }

        /// <summary>
        /// Fixed to true by the getter rather than set in the constructor like the describable
        /// flag.
        /// </summary>
        public Boolean IsIdentifierVisible
        {
            get { return true; }
        }

        public void SelectDefaultTab()
        {
            // Guards against an empty tab control, where index 0 does not exist. When items are
            // present, the first tab is selected.
            if (this.tabControl.HasItems)
            {
                this.tabControl.SelectedIndex = 0;
            }
        }

        public DXTabControl TabControl
        {
            get { return this.tabControl; }
        }
    }
}
