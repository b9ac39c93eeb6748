/*
 * Mass editor view for an entity's detail collection: its view model lives in DataContext, and it
 * supplies the base view with a detail list control configured from that view model.
 */
#region Usings

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using System.Windows.Controls;

#endregion

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    public class EntityDetailsMassEditorView<T> : EntityCollectionPropertyMassEditorView<T>, IEntityDetailsMassEditorView<T>
        where T : DomainEntity
    {
        #region Construction

        public EntityDetailsMassEditorView(IEntityDetailsMassEditorViewModel<T> viewModel)
            : base(viewModel)
        {
        }
        #endregion

        public IEntityDetailsMassEditorViewModel<T> ViewModel
        {
            get { return DataContext as IEntityDetailsMassEditorViewModel<T>; }
            set { DataContext = value; }
        }

        /// <summary>
        /// ViewModel is read from DataContext, so DataContext must be an
        /// IEntityDetailsMassEditorViewModel&lt;T&gt; when this runs. The detail type and the
        /// list's view model both come from it.
        /// </summary>
        protected override UserControl CollectionPropertyControl()
        {
            return new EntityDetailListControl
            {
                MasterEntityType = typeof(EntityDetailMassEditorContentView),
                InstanceID = 1,
                EntityType = ViewModel.EntityDetailType,
                DataContext = ViewModel.EntityDetailListViewModel
            };
        }
    }
}
