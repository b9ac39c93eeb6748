/*
 * Presents one domain entity of type T as a text description, a small type icon with a tooltip, a
 * border brush and an edit command. Running the command opens an entity editor. It may first ask
 * about unsaved planning-session changes. It then resolves the editor view and its data service
 * from the Unity container and reloads the entity by key when it is an unsaved aggregate root.
 * Finally it adds the populated view to a region through RegionTool. Subclasses can override
 * GetExistingEntities, EditItemExecute and the image properties to change what the editor receives
 * or what is shown.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
  public class DomainEntityRendererViewModel<T> : BaseViewModel, IDomainEntityRendererViewModel<T> where T : DomainEntity
  {
    #region Fields

    protected IUnityContainer _container;
    protected IUserMessageService _userMessageService;

    #endregion Fields

    #region Constructors

    public DomainEntityRendererViewModel(IUnityContainer container, IEventAggregator eventAggregator, IUserMessageService userMessageService)
    {
      _container = container;
      _userMessageService = userMessageService;

      // CanEditItemExecute always returns true, so the edit command is enabled whenever the
      // command is queried.
      EditItemCommand = new DelegateCommandEx(EditItemExecute, CanEditItemExecute, log:false);
      // Gray is only the starting brush; BorderColor has a public setter and can be replaced after
      // construction.
      BorderColor = Brushes.Gray;
    }

    #endregion Constructors

    #region Properties

    public T Entity { get; set; }

    public string EntityAsString
    {
      get { return EntityDescriber.DescribeRelatedEntity(Entity); }
    }

    public ICommand EditItemCommand { get; private set; }

    /// <summary>
    /// Each read builds a new Image control, converting the type's small icon bitmap into a bitmap
    /// source in PNG format.
    /// </summary>
    public virtual Image EntityImage
    {
      get
      {
        EntityTypeAttributes entityTypeAttributes = EntityTypeAttributes.GetEntityTypeAttributes(typeof(T));
        System.Drawing.Bitmap bitmap = entityTypeAttributes.IconImageSmall;
        return new Image
        {
          Source = ImageTool.BitmapToBitmapImage(bitmap, ImageFormat.Png)
        };
      }
    }

    public virtual string EntityImageTooltip
    {
      get { return EntityTypeAttributes.GetEntityTypeAttributes(typeof(T)).TitleSingular; }
    }

    public Brush BorderColor { get; set; }
    #endregion Properties

    #region Methods
    
    /// <summary>
    /// Returning null means the editor's ExistingEntities stays null unless a subclass overrides
    /// this.
    /// </summary>
    protected virtual ObservableCollection<T> GetExistingEntities()
    {
      return null;
    }

    private bool CanEditItemExecute(object o)
    {
      return true;
    }

    protected virtual void EditItemExecute(object o)
    {
      EditEntity(Entity);
    }

    /// <summary>
    /// Generic in U so a subclass can open an editor for an entity of another type than T, although
    /// the reload check below looks at Entity, not entityToEdit.
    /// </summary>
    protected void EditEntity<U>(U entityToEdit) where U : DomainEntity
    {
      // The unsaved-changes prompt appears only with save-on-demand permission and a session
      // holding unsaved changes, and never when T is RecurringOrder, Territory or Route; Cancel
      // returns before any view is resolved.
      if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session.HasUnsavedChanges && !(typeof(T) == typeof(RecurringOrder) ||
                                                                                                           typeof(T) == typeof(Territory) ||
                                                                                                           typeof(T) == typeof(Route)))
      {
        if (_userMessageService.ShowPlanningSessionHasUnsavedChangesMessage(false) == MessageBoxResult.Cancel)
        {
          return;
        }
      }
      IEntityEditorView<U> view = _container.Resolve<IEntityEditorView<U>>();
      view.ViewModel.EditorMode = EntityEditorMode.Edit;
      // A data service already set on the view model is kept; the container supplies one only when
      // it is null.
      if (view.ViewModel.EntityDataService == null)
      {
        view.ViewModel.EntityDataService = _container.Resolve<IEntityDataService<U>>();
      }
      AggregateRootEntity aggregateRoot = Entity as AggregateRootEntity;
      // An aggregate root with Version 0 is fetched again by Entity's key, and the fetched
      // instance replaces entityToEdit; a null result shows an error and no editor opens.
      if (aggregateRoot != null && aggregateRoot.Version == 0)
      {
        U retrievedEntity = ServiceLocator.Current.GetInstance<IEntityDataService<U>>().RetrieveEntityByKey(Entity.EntityKey, null, false, null);
        if (retrievedEntity == null)
        {
          _userMessageService.ShowErrorMessage(ProjectResources.UnableToRetrieveItemMessage);
          return;
        }
        entityToEdit = retrievedEntity;
      }
      ObservableCollection<U> itemsToEdit = new ObservableCollection<U>
      {
        entityToEdit
      };
      // The "as" cast yields null when U is not T, so ExistingEntities is then null.
      view.ViewModel.ExistingEntities = GetExistingEntities() as ObservableCollection<U>;
      view.ViewModel.Populate(itemsToEdit, entityToEdit);
      RegionTool.AddView(view);
    }
    #endregion Methods
  }
}
