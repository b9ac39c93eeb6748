using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;
using CoreResources = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
  /// <summary>
  /// The view-model for a ServiceLocationEquipmentTypeRestriction that is checked out for editing.
  /// </summary>
  public class ServiceLocationEquipmentTypeRestrictionViewModel : EntityViewModel<ServiceLocationEquipmentTypeRestriction>
  {
    #region Private and Protected Members

    private OrderClass _orderClass;
    private Collection<ServiceLocationEquipmentTypeRestriction> _existingEntities;

    private string _orderClassLookupText = string.Empty;

    #endregion

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="equipmentTypeCache">The cache of equipment types to use.</param>
    /// <param name="entityChildrenViewModel">The view model that manages the bindings between the view and the children.</param>
    public ServiceLocationEquipmentTypeRestrictionViewModel(IEntityCache<EquipmentType> equipmentTypeCache,
                                                            IEntityChildrenViewModel<EquipmentType> entityChildrenViewModel)
      : base(ProjectResources.EquipmentTypeRestrictionsTitle)
    {
      // The restriction child view model is created here, not injected, and is registered with
      // AddChild right away.
      EquipmentTypeRestrictionViewModel =
              new EquipmentTypeRestrictionViewModel(equipmentTypeCache: equipmentTypeCache,
                      entityChildrenViewModel: entityChildrenViewModel);
      AddChild(EquipmentTypeRestrictionViewModel);
    }

    /// <summary>
    /// Gets or sets the Order class.
    /// </summary>
    public OrderClass OrderClass
    {
      get { return _orderClass; }
      set
      {
        // Change notification fires only when the reference differs. The lookup text is refreshed
        // for any non-null value, even the same one, and without raising OrderClassLookupText.
        if(OrderClass != value)
        {
          _orderClass = value;
          OnPropertyChanged("OrderClass");
        }

        // A null value leaves the previous lookup text in place. Validate relies on this to tell
        // "nothing chosen" apart from "text typed that matched no order class".
        if(value != null)
        {
          _orderClassLookupText = value.ToString();
        }
      }
    }

    /// <summary>
    /// Gets or sets the text that shows in the order class lookup.
    /// </summary>
    public string OrderClassLookupText
    {
      get { return _orderClassLookupText; }
      set
      {
        if(_orderClassLookupText != value)
        {
          _orderClassLookupText = value;
          OnPropertyChanged("OrderClassLookupText");
        }
      }
    }

    /// <summary>
    /// Gets or sets the EquipmentTypeRestriction view-model.
    /// </summary>
    public EquipmentTypeRestrictionViewModel EquipmentTypeRestrictionViewModel { get; set; }

    /// <summary>
    /// Populates the view-model with a ServiceLocation equipment type restriction entity.
    /// </summary>
    /// <param name="item">The entity to use to populate the model.</param>
    /// <param name="editState">The edit state to set.</param>
    /// <param name="existingEntities">The existing entities.</param>
    public override void Populate(ServiceLocationEquipmentTypeRestriction item, EntityEditState editState, Collection<ServiceLocationEquipmentTypeRestriction> existingEntities)
    {
      // populate super
      base.Populate(item, editState);

      OrderClass = item.OrderClass;
      // A missing restriction is created on the entity itself, so the item passed in is modified
      // and the child view model never receives null.
      if(item.Restriction == null)
        item.Restriction = new EquipmentTypeRestriction();
      EquipmentTypeRestrictionViewModel.Populate(item: item.Restriction);
      // Kept for the duplicate check in ValidateRequired. A null collection turns that check off.
      _existingEntities = existingEntities;
      // Setting the properties above marks the model as edited, so the flag is cleared after
      // loading.
      HasUnsavedChanges = false;
    }

    /// <summary>
    /// Prepares an entity with data from this view-model.
    /// </summary>
    /// <param name="item">The item to prepare. After completion, must contain all the data from this model.</param>
    public override void PrepareItem(ref ServiceLocationEquipmentTypeRestriction item)
    {
      // call super to prepare
      base.PrepareItem(ref item);

      item.OrderClass = OrderClass;
      if(item.Restriction == null)
        item.Restriction = new EquipmentTypeRestriction();
      // A property cannot be passed by ref, so the restriction goes through a local. If the child
      // assigns a different object to it, item.Restriction still holds the original.
      EquipmentTypeRestriction restriction = item.Restriction;
      EquipmentTypeRestrictionViewModel.PrepareItem(ref restriction);
      HasUnsavedChanges = false;
    }

    /// <summary>
    /// Validates this view-model.
    /// </summary>
    /// <returns>A ValidationResult value indicating the result of the validation.</returns>
    public override ValidationResult Validate()
    {
      // Checks run in order: lookup text, order class validator, child restriction, then
      // uniqueness. The first failure is returned.
      ValidationResult validationResult = new ValidationResult(true, null);

      //If there is original text AND the lookup is blank, that means the last selected value was blank (not selected) so its invalid.
      if(OrderClass == null && !string.IsNullOrEmpty(OrderClassLookupText))
        return
                new ValidationResult(false,
                    string.Format(CoreResources.InvalidPropertyTitleFormat, CoreResources.OrderClassTitle));

      validationResult = ServiceLocationEquipmentTypeRestriction.OrderClassValidator.Validate(OrderClass, CultureInfo.CurrentUICulture);
      if(!validationResult.IsValid)
        return validationResult;

      validationResult = EquipmentTypeRestrictionViewModel.Validate();
      if(!validationResult.IsValid)
        return validationResult;

      validationResult = ValidateRequired();
      return validationResult;
    }


    private ValidationResult ValidateRequired()
    {
      var restrictionExists = false;

      // With no existing entities supplied, uniqueness is not checked and the result is valid.
      if(_existingEntities == null)
      {
        return new ValidationResult(true, null);
      }

      foreach(ServiceLocationEquipmentTypeRestriction entity in _existingEntities)
      {
        // The entity being edited is skipped by its own key. Any other entity with the same order
        // class is a duplicate. For example, if keys 5 and 7 both use order class 3, editing 5
        // with class 3 fails because of 7.
        if(entity.EntityKey != EntityKey && entity.OrderClassEntityKey == OrderClass.EntityKey)
        {
          restrictionExists = true;
          break;
        }
      }


      if(restrictionExists)
      {

        return new ValidationResult(false, ProjectResources.ServiceLocationEquipmentRestrictionError);
      }

      return new ValidationResult(true, null);
    }
  }
}
