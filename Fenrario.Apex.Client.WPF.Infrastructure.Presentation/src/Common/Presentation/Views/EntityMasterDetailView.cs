/*
 * Builds a list of master entities over a list of detail entities and keeps the details tied to
 * whichever master has focus. The constructor links the detail view model to the master view
 * model, resolves both list views from the Unity container and places them in one content view.
 * Each change of master focus writes the focused master's key into the detail view model's
 * MasterKeyValue. Initialize then sets up both lists, and Close unsubscribes before closing them.
 */
using System;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// A list of master entities over the list of the details of the focused master.
    /// </summary>
    /// <typeparam name="T">The type of the master entities.</typeparam>
    /// <typeparam name="U">The type of the detail entities.</typeparam>
    public class EntityMasterDetailView<T, U> : BaseView
        where T : AggregateRootEntity, new()
        where U : AggregateRootEntity, new()
    {
        #region Constructor

        public EntityMasterDetailView(IUnityContainer container, IMasterDetailMasterListViewModel<T, U> masterListViewModel,
            IMasterDetailDetailListViewModel<U> detailListViewModel)
        {
            MasterListViewModel = masterListViewModel;
            MasterListViewModel.DetailListViewModel = detailListViewModel;
            // A key property name already set on the detail view model is kept; only a missing one
            // is taken from the master view model.
            if (detailListViewModel.MasterKeyPropertyName == null)
            {
                detailListViewModel.MasterKeyPropertyName = masterListViewModel.DetailMasterKeyPropertyName;
            }

            // ParameterOverride makes Unity pass the given view model to the constructor parameter
            // named viewModel instead of resolving a new one.
            MasterListView = container.Resolve<EntityListView<T>>(new ParameterOverride("viewModel", masterListViewModel));
            DetailListView = container.Resolve<EntityListView<U>>(new ParameterOverride("viewModel", detailListViewModel));
            // Close removes this handler. Until then, the view model's event holds a reference to
            // this view.
            MasterListViewModel.FocusItemChanged += MasterListViewModel_FocusItemChanged;

            var contentView = new EntityMasterDetailContentView();
            contentView.SetMarterEntitiesView(MasterListView);
            contentView.AddDetailEntitiesView(DetailListView, EntityTypeAttributes.GetEntityTypeAttributes(typeof(U)).TitlePlural);
            Content = contentView;
        }

        #endregion

        #region Properties

        public IMasterDetailMasterListViewModel<T, U> MasterListViewModel { get; private set; }

        public EntityListView<T> MasterListView { get; private set; }

        public EntityListView<U> DetailListView { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Initializes the master list (with the view configuration given, if any) and the list of its details.
        /// </summary>
        public virtual void Initialize(object parameter)
        {
            MasterListView.Initialize(parameter);
            // The detail list gets no configuration parameter; only the master list receives the
            // one passed in.
            DetailListView.Initialize(null);
        }

        public override void Close()
        {
            MasterListViewModel.FocusItemChanged -= MasterListViewModel_FocusItemChanged;
            MasterListView.Close();
            DetailListView.Close();
            base.Close();
        }

        private void MasterListViewModel_FocusItemChanged(object sender, EventArgs e)
        {
            T master = MasterListViewModel.FocusedItem;
            // When no master has focus, the key becomes null.
            MasterListViewModel.DetailListViewModel.MasterKeyValue = master == null ? (long?)null : master.EntityKey;
        }

        #endregion
    }
}
