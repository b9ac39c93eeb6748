/*
 * Generic workspace view that hosts the import UI for a single domain entity type T. The
 * constructor sets the view model as the DataContext, registers the view with the status service
 * and builds an EntityImportContentView that shares the same view model. When T's entity
 * attributes report import options, it resolves an options view for T from the Unity container and
 * places it in the content view's options slot. Most workspace members return fixed values or do
 * nothing, and Close unregisters the view and disposes the view model.
 */
using System;
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Views
{
    public class EntityImportView<T> : BaseView, IEntityImportView<T> where T : DomainEntity
    {
        private readonly IApplicationStatusService _statusService;

        public EntityImportView(IEntityImportViewModel<T> viewModel, IApplicationStatusService statusService, IUnityContainer container)
        {
            _statusService = statusService;

            ViewModel = viewModel;
            _statusService.RegisterView(this, true);

            var contentView = new EntityImportContentView()
                {
                    DataContext = viewModel,
                };

            // Check to see if Entity has additional import options.
            var entityInfo = EntityTypeAttributes.GetEntityTypeAttributes(typeof(T));
            IEntityImportOptionsView<T> importOptionsView = null;
            // HasImportOptions is nullable, so reading Value throws if the attribute leaves it
            // unset.
            if (entityInfo.HasImportOptions.Value)
            {
                importOptionsView = container.Resolve<IEntityImportOptionsView<T>>();
            }
            else
            {
                importOptionsView = null;
            }
            // Must be this view, because the content view reads T from this view's generic
            // argument on load.
            contentView.ParentView = this;
            contentView.EntityImportOptions.DataContext = viewModel;
            contentView.EntityImportOptions.Content = importOptionsView;
            Content = contentView;
            // Runs last, after the view model is the DataContext of this view, the content view
            // and the options slot.
            ViewModel.RestoreSettings();
        }

        public IEntityImportViewModel<T> ViewModel
        {
            // A typed view over DataContext; it returns null if DataContext holds another type.
            get { return DataContext as IEntityImportViewModel<T>; }
            set { DataContext = value; }
        }

        public bool? IsLocked { get { return null; } }

        public bool InitiallyFloating { get; set; }

        public void DuplicateView() { }

        public bool AllowDuplication { get { return false; } }

        /// <summary>
        /// Matches on type alone and ignores the parameter, so asking for this type, a base class
        /// such as BaseView, or an implemented interface returns true.
        /// </summary>
        public bool CompareViews(Type viewType, object parameter)
        {
            if (viewType.IsAssignableFrom(this.GetType()))
                return true;
                
            return false;
        }

        public void OnActivate() { }

        public string ConfigurationData { get { return null; } }

        public WorkspaceViewPerspective Perspective { get; set; }
        
        public bool ExcludeFromPerspectives { get; set; }

        public void Initialize(object parameter) { }

        public event EventHandler RequestBringToFront;
        
        public void BringToFront(object parameter)
        {
            // The parameter is unused; the event is raised only when something has subscribed.
            if (RequestBringToFront != null)
                RequestBringToFront(this, new EventArgs()); 
        }

        public Size InitialFloatSize { get; set; }

        public bool AllowRestoreDefaultLayout { get { return false; } }
        
        public void RestoreDefaultLayout() { }

        public override void Close()
        {
            base.Close();
            _statusService.UnregisterView(this);
            // ViewModel is read back from DataContext, so the DataContext must still hold the
            // import view model at this point.
            ViewModel.Dispose();
        }
    }
}
