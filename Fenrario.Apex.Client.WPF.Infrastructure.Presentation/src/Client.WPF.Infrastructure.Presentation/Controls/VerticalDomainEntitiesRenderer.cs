/*
 * Builds one DomainEntityRenderer per entity in a vertical list. For each entity it resolves a
 * view model for T from the Unity container and decides whether the entity may be edited. That
 * decision draws on the grid column's view model, the entity's region visibility, admin rights and
 * a reflected deleted flag.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using System;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    public class VerticalDomainEntitiesRenderer<T> : VerticalValuesRenderer<T> where T :DomainEntity
    {
        protected override FrameworkElement CreateRenderer(T value, out bool hasValue)
        {
            // A null entity reports no value, but it still gets a renderer whenever a view model
            // resolves.
            hasValue = value != null;
            DomainEntityRenderer renderer = null;

            IUnityContainer container = ServiceLocator.Current.GetInstance<IUnityContainer>();
            // The closed generic interface type is built at runtime so that the container resolves
            // the registration for this T. If the resolved object does not implement the interface
            // for T, the cast yields null and the method returns a null renderer.
            Type rendererViewModelType = typeof(IDomainEntityRendererViewModel<>).MakeGenericType(new[] { typeof(T) });
            IDomainEntityRendererViewModel<T> domainEntityRendererViewModel = container.Resolve(rendererViewModelType) as IDomainEntityRendererViewModel<T>;
            if (domainEntityRendererViewModel != null)
            {
                domainEntityRendererViewModel.Entity = value;
                renderer = new DomainEntityRenderer
                           {
                               DataContext = domainEntityRendererViewModel
                           };

                // A renderer inside a grid cell has a CellEditor as its templated parent. Outside
                // a grid, AllowEdit keeps its default of false.
                CellEditor cellEditor = this.TemplatedParent as CellEditor;
                if (cellEditor != null)
                {
                    // Pick lists always allow editing. Other lists follow AllowEditOfRelatedItems,
                    // and any other column data context leaves editing off.
                    if (cellEditor.Column.DataContext is IPickListViewModel)
                    {
                        renderer.AllowEdit = true;
                    }
                    else
                    {
                        var viewModel = cellEditor.Column.DataContext as IBaseListViewModel;
                        if (viewModel != null)
                        {
                            renderer.AllowEdit = viewModel.AllowEditOfRelatedItems;
                        }
                    }
                }

                renderer.IsDeleted = false;

                // The checks below can only turn AllowEdit off. IsDeleted is also read only here,
                // so a deleted entity in a read-only cell still shows IsDeleted as false.
                if (renderer.AllowEdit)
                {
                    VisibleInMultipleRegionsAggregateRootEntity entity = value as VisibleInMultipleRegionsAggregateRootEntity;
                    if (entity != null)
                    {
                        renderer.AllowEdit = entity.IsVisibleInRegion(SingleRegionContext.Current.Region);
                    }

                    // User, UserGroup and Role entities stay editable only for admins.
                    if (!UserPermissions.Current.IsAdmin)
                        if (typeof(T) == typeof(User) || typeof(T) == typeof(UserGroup) || typeof(T) == typeof(Role))
                            renderer.AllowEdit = false;
                    // IsDeleted is looked up by name on T, not on the runtime type, and it is cast
                    // to bool.
                    if (value != null && typeof(T).GetProperty("IsDeleted") != null && (bool)typeof(T).GetProperty("IsDeleted").GetValue(value, null))
                        renderer.IsDeleted = true;
                }
            }
            return renderer;
        }
    }
}
