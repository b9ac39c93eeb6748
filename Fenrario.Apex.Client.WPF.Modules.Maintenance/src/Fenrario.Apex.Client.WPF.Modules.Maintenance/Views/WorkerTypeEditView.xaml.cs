/*
 * Code-behind for the worker type edit view. It exposes its DataContext as the worker type view
 * model and marks itself standard describable with a visible identifier in the constructor. It
 * also gives callers its tab control and a way to return to the first tab.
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
    /// Interaction logic for WorkerTypeEditView.xaml
    /// </summary>
    public partial class WorkerTypeEditView : IStandardEntityView<WorkerType>, ITabbed
    {
        public WorkerTypeEditView()
        {
            this.InitializeComponent();
            this.IsStandardDescribable = true;
            this.IsIdentifierVisible = true;
        }

        public global::Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces.IEntityViewModel<WorkerType> ViewModel
        {
            // This property is read-only and yields null when the DataContext is not an
            // IEntityViewModel of WorkerType.
            get { return this.DataContext as global::Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces.IEntityViewModel<WorkerType>; }
        }

        public bool IsStandardDescribable { get; private set; }

        public string IdentifierCaption { get; private set; }

        public Boolean IsIdentifierVisible { get; private set; }

        public void SelectDefaultTab()
        {
            // Index 0 is selected only when the tab control has items, so an empty control keeps
            // its selection unchanged.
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
