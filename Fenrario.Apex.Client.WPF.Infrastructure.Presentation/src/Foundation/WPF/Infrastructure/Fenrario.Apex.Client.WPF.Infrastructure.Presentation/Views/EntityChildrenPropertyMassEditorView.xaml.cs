/*
 * Dialog that mass-edits a property across an entity's children. It is built entirely in code: an
 * EntityMassEditorContentView bound to the dialog's view model hosts the supplied edit view. When
 * the dialog loads, that edit view gets its view model, which is the dialog's DataContext seen as
 * an IEntityMassEditorViewModel<T>.
 */
using System.Windows;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
	/// <summary>
	/// Interaction logic for EntityChildrenPropertyMassEditorView.xaml
	/// </summary> 
    public partial class EntityChildrenPropertyMassEditorView<T> : BaseDialogView, IEntityChildrenPropertyMassEditorView<T> where T : DomainEntity
	{
        
        public EntityChildrenPropertyMassEditorView(IEntityChildrenPropertyMassEditorViewModel<T> viewModel, IEntityMassEditView<T> view)
        {
            IsResizingAllowed = true;
            SizeToContentMode = SizeToContent.Manual;
            DefaultSize = new Size(700, 600);
            ViewModel = viewModel;
            var view1 = new EntityMassEditorContentView()
                            {
                                DataContext = viewModel,
                                ParentView = this
                            };
            view1.EntityMassEditView.Content = view;
            Loaded += EntityMassEditorView_Loaded;
            Content = view1;
            // Replaces the earlier 700 by 600 default with a size built from the content view's
            // minimum dimensions. The dialog's minimums are then copied from the content as well.
            DefaultSize = new Size(view1.MinHeight, view1.MinWidth);
            MinHeight = view1.MinHeight;
            MinWidth = view1.MinWidth;
        }

        public IEntityChildrenPropertyMassEditorViewModel<T> ViewModel
        {
            get { return DataContext as IEntityChildrenPropertyMassEditorViewModel<T>; }
            set { DataContext = value; }
        }

        private void EntityMassEditorView_Loaded(object sender, RoutedEventArgs e)
        {
            Initialize();
        }

        /// <summary>
        /// Assumes Content is still the EntityMassEditorContentView from the constructor; any other
        /// content makes the cast throw. The edit view receives null if the DataContext does not
        /// implement IEntityMassEditorViewModel&lt;T&gt;.
        /// </summary>
        private void Initialize()
        {
            ((((EntityMassEditorContentView) Content).EntityMassEditView.Content) as IEntityMassEditView<T>).ViewModel=DataContext as IEntityMassEditorViewModel<T>;
        }
	}
}
