using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
  /// <summary>
  /// The view-model for a ServiceLocationCategory which is checked out for editing.
  /// </summary>
  public class ServiceLocationCategoryViewModel : EntityViewModel<ServiceLocationCategory>
  {
    #region Private and Protected Members

    private readonly SingleRegionContext _regionContext;
    private readonly IEntityCache<ServiceLocationCategory> _entityCache;

    private long _businessUnitEntityKey;
    private Color _color;
    private string _description;
    private string _identifier;

    #endregion

    public ServiceLocationCategoryViewModel(SingleRegionContext regionContext,
      IEntityCache<ServiceLocationCategory> entityCache)
      : base()
    {
      _regionContext = regionContext;
      // The key is read once here; PrepareItem stamps this captured value, so later changes to the
      // region context are not picked up.
      _businessUnitEntityKey = (long) _regionContext.BusinessUnitEntityKey;
      _entityCache = entityCache;
      AdditionalColors = new ObservableCollection<Color>();
      AddAdditionalColors();
    }

    /// <summary>
    /// Gets or sets the color of this location type.
    /// </summary>
    public Color Color
    {
      get { return _color; }
      set
      {
        // Unlike the other setters, this raises the change notification even when the value is
        // unchanged.
        _color = value;
        OnPropertyChanged("Color");
      }
    }

    /// <summary>
    /// Gets or sets a brief description of this location type.
    /// </summary>
    public string Description
    {
      get { return _description; }
      set
      {
        if(_description != value)
        {
          _description = value;
          OnPropertyChanged("Description");
        }
      }
    }

    /// <summary>
    /// Gets or sets the unique identifier for this location type.
    /// </summary>
    public string Identifier
    {
      get { return _identifier; }
      set
      {
        if(_identifier != value)
        {
          _identifier = value;
          OnPropertyChanged("Identifier");
        }
      }
    }

    /// <summary>
    /// Gets or sets additional colors.
    /// </summary>
    public ObservableCollection<Color> AdditionalColors { get; set; }

    private void AddAdditionalColors()
    {
      AdditionalColors.Clear();
      // One entry per cached entity, duplicates included. This runs only from the constructor, so
      // entities cached afterwards are not listed.
      for(int i = 0; i < _entityCache.Count; i++)
      {
        AdditionalColors.Add(_entityCache.GetEntityByIndex(i, true).Color);
      }
    }

    /// <summary>
    /// Populates the view-model with a service location category entity.
    /// </summary>
    /// <param name="item">The entity to use to populate the model.</param>
    /// <param name="editState">The edit state to set.</param>
    /// <param name="existingEntities">The existing entities</param>
    public override void Populate(ServiceLocationCategory item, EntityEditState editState,
                                  Collection<ServiceLocationCategory> existingEntities)
    {
      // populate super
      base.Populate(item, editState);

      // Only existing entities keep their identifier. Every other edit state starts blank, so the
      // source identifier is never carried over.
      if(editState == EntityEditState.Existing)
      {
        Identifier = item.Identifier ?? string.Empty;
      }
      else
      {
        Identifier = string.Empty;
      }
      Description = item.Description ?? string.Empty;
      // An entity without a color gets a random one, which PrepareItem then writes back.
      Color = item.Color ?? Color.ChooseRandomColor();
      // Reset after all the setters above have run, so populating alone does not leave the model
      // marked as changed.
      HasUnsavedChanges = false;
    }


    /// <summary>
    /// Prepares an entity with data from this view-model.
    /// </summary>
    /// <param name="item">The item to prepare. After completion, must contain all the data from this model.</param>
    public override void PrepareItem(ref ServiceLocationCategory item)
    {
      // call super to prepare
      base.PrepareItem(ref item);

      item.BusinessUnitEntityKey = _businessUnitEntityKey;
      item.Identifier = Identifier;
      item.Description = Description;
      item.Color = Color;
      HasUnsavedChanges = false;
    }

    /// <summary>
    /// Validates this view-model.
    /// </summary>
    /// <returns>A ValidationResult value indicating the result of the validation.</returns>
    public override ValidationResult Validate()
    {
      // The identifier is checked first. On failure, base validation is skipped and only this
      // result is returned.
      ValidationResult validationResult = ServiceLocationCategory.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);
      if(!validationResult.IsValid)
      {
        return validationResult;
      }

      
        return base.Validate();
      
    }

   
  }
}
