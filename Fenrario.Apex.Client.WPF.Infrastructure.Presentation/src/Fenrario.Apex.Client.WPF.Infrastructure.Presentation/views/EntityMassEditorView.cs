/*
 * Shows a mass edit view inside a resizable dialog bound to a view model of T. The constructor
 * wraps the edit view in a new EntityMassEditorContentView and installs MarkUnmarkSharedToAll as a
 * command on the view model. On Loaded, Initialize hands the view model to the edit view. When
 * every item is visible in all regions, it also disables the editors whose revert parameter is
 * "VisibleInRegionsCollection". Each run of the command then toggles those editors together with
 * _isChecked. The edit view's content is cast to a WrapPanel whose children are all treated as
 * HeaderedRevertableContentControl.
 */
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    public class EntityMassEditorView<T> : BaseDialogView, IEntityMassEditorView<T> where T : Common.Core.Models.DomainEntity
    {
        /// <summary>
        /// True while the region editors are disabled.
        /// </summary>
        bool _isChecked;
        public EntityMassEditorView(IEntityMassEditorViewModel<T> viewModel, IEntityMassEditView<T> massEditView)
        {
            // The entity type name is appended, so the help identifier differs for each entity
            // type.
            this.HelpIdentifier += typeof(T).Name;
            this.IsResizingAllowed = true;
            this.SizeToContentMode = SizeToContent.Manual;
            this.ViewModel = viewModel;
            var view = new EntityMassEditorContentView() { DataContext = viewModel };
            view.EntityMassEditView.Content = massEditView;
            view.ParentView = this;
            this.Content = view;
            Loaded += new RoutedEventHandler(EntityMassEditorView_Loaded);
            this.DefaultSize = new Size(view.MinHeight, view.MinWidth);
            this.MinHeight = view.MinHeight;
            this.MinWidth = view.MinWidth;
            // Running the view model's command calls MarkUnmarkCheckbox on this dialog; the
            // command parameter is ignored.
            viewModel.MarkUnmarkSharedToAll = new DelegateCommandEx<object>(MarkUnmarkCheckbox, true);
        }

        public IEntityMassEditorViewModel<T> ViewModel
        {
            get
            {
                return DataContext as IEntityMassEditorViewModel<T>;
            }
            set
            {
                DataContext = value;
            }
        }

        private void EntityMassEditorView_Loaded(object sender, RoutedEventArgs e)
        {
            Initialize();
        }

        /// <summary>
        /// Toggles from the stored flag instead of reading a checkbox. If _isChecked is true the
        /// region editors are enabled and the flag is cleared; otherwise they are disabled and the
        /// flag is set. The flag must therefore start in step with the editors, which Initialize
        /// ensures.
        /// </summary>
        private void MarkUnmarkCheckbox(object o)
        {
            IEntityMassEditView<T> view = (this.Content as EntityMassEditorContentView).EntityMassEditView.Content as IEntityMassEditView<T>;
            view.ViewModel = ViewModel;
            var content = (view as ContentControl).Content as WrapPanel;
            if (_isChecked)
            {
                foreach (HeaderedRevertableContentControl hc in content.Children)
                {
                    if (hc.RevertCommandParameter.ToString() == "VisibleInRegionsCollection")
                        hc.IsEnabled = true;
                }
                _isChecked = false;
            }
            else
            {
                foreach (HeaderedRevertableContentControl hc in content.Children)
                {
                    if (hc.RevertCommandParameter.ToString() == "VisibleInRegionsCollection")
                        hc.IsEnabled = false;
                }
                _isChecked = true;
            }
        }

        private void Initialize()
        {
            IEntityMassEditView<T> view = (this.Content as EntityMassEditorContentView).EntityMassEditView.Content as IEntityMassEditView<T>;
            view.ViewModel = ViewModel;
            var content = (view as ContentControl).Content as WrapPanel;
            _isChecked = false;
            // _isChecked is reset first, then set, with the editors disabled, only when every item
            // is already shared to all regions.
            if (AreAllItemsSharedToAll())
            {
                _isChecked = true;
                foreach (HeaderedRevertableContentControl hc in content.Children)
                {
                    if (hc.RevertCommandParameter.ToString() == "VisibleInRegionsCollection")
                        hc.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Counts the items whose VisibleInAllRegions is false and returns true only when that
        /// count is zero. A null view model or item list gives false, while an empty list gives
        /// true. Example: three items, one of them not visible everywhere, give a count of 1 and so
        /// false.
        /// </summary>
        private bool AreAllItemsSharedToAll()
        {
            if (ViewModel?.ItemViewModels != null)
            {
                int property = 0;
                foreach (IEntityMassEditViewModel<T> vm in ViewModel.ItemViewModels)
                {
                    if (!vm.VisibleInAllRegions)
                        property += 1;
                }
                if (property == 0)
                    return true;
            }
            return false;
        }
    }
}
