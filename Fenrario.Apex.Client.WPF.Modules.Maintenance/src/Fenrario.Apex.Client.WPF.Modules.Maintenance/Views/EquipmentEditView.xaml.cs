/*
 * Code-behind for the equipment edit view. The constructor loads the markup and marks the view as
 * standard-describable. The typed view model is read from DataContext and cannot be set through
 * this property. The view exposes its tab control so the first tab can be selected on request.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using DevExpress.Xpf.Core;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    public partial class EquipmentEditView : BaseEntityView, IStandardEntityView<Equipment>, IResizingAwareView, ITabbed
    {
        public EquipmentEditView()
        {
            InitializeComponent();
            // This is fixed at construction and cannot change later, because the setter is
            // private.
            IsStandardDescribable = true;
        }

        #region Implementation of IEntityView<Equipment>
        public IEntityViewModel<Equipment> ViewModel
        {
            // This has no setter, so the view model reaches this view only through DataContext;
            // the cast returns null for any other type.
            get { return DataContext as IEntityViewModel<Equipment>; }
        }
        #endregion

        #region IStandardEntityView Members
        public bool IsStandardDescribable { get; private set; }
        public string IdentifierCaption { get; private set; }
        /// <summary>
        /// The identifier is always reported as visible, whatever the view's state.
        /// </summary>
        public bool IsIdentifierVisible { get { return true; } }
        #endregion

        public void SelectDefaultTab()
        {
            // The guard means that on a tab control with no items, SelectedIndex is left as it is
            // and no selection is attempted.
            if (tabControl.HasItems)
            {
                tabControl.SelectedIndex = 0;
            }
        }

        public DXTabControl TabControl
        {
            get { return tabControl; }
        }
    }
}
