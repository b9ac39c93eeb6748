/*
 * Hosts an entity grid in a placeholder and binds the grid's ScrollLock to the data context. It
 * keeps the grid and the owning view for callers such as StopQueryListView.
 */
using System.Windows;
using DevExpress.Data;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public partial class StopQueryListContentView
    {
        public StopQueryListContentView()
        {
            InitializeComponent();
        }

        public void SetGridContent<T>(EntityGridControl<T> gridControl) where T : DomainEntity
        {
            GridPlaceHolder.Content = gridControl;
            // The binding has no explicit source, so "ScrollLock" is looked up on the grid's
            // DataContext, which it inherits from this view.
            gridControl.SetBinding(Infrastructure.Controls.BaseGridControl.ScrollLockProperty, "ScrollLock");
            GridControl = gridControl;
        }

        public Infrastructure.Controls.BaseGridControl GridControl { get; set; }

        /// <summary>
        /// Set by the view that creates this content. It is only stored here.
        /// </summary>
        public System.Windows.Controls.UserControl ParentView { get; set; }
    }
}
