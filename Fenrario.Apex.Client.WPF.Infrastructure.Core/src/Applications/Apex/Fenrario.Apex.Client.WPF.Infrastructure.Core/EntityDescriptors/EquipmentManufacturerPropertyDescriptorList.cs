/*
 * Lists the columns for an equipment manufacturer: an identifier descriptor and a description
 * descriptor, both made by inherited helpers. The constructor hands them to the base Initialize
 * with an options object that has every property enabled, and passes true for both flags.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
  public class EquipmentManufacturerPropertyDescriptorList : EntityPropertyDescriptorList<EquipmentManufacturer> 
  {
    /// <summary>
    /// Field initializers cannot use this, so both helper calls must be to static methods; the list
    /// is filled before the base constructor runs.
    /// </summary>
    private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
    {
      CreateIdentifierPropertyDescriptor(),
      CreateDescriptionPropertyDescriptor()
    };

    public EquipmentManufacturerPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext) { Initialize(_propertyDescriptors, _savePropertyOptions, true, true); }

    private EquipmentManufacturerPropertyOptions _savePropertyOptions
    {
      get
      {
        EquipmentManufacturerPropertyOptions propertyOptions = new EquipmentManufacturerPropertyOptions();  // Save all properties.
        propertyOptions.EnableAllProperties();
        return propertyOptions;
      }
    }
  }
}
