/*
 * Builds the property descriptor list for AssignDaysPassTemplate: identifier and description, then
 * common pass attributes under a "CommonAttributes." prefix and strategic ones under
 * "StrategicAttributes.". The list goes to Initialize with every property option enabled. Unlike
 * AssignDaysPassPropertyDescriptorList, it appends no pass-template descriptors.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
  public class AssignDaysPassTemplatePropertyDescriptorList : EntityPropertyDescriptorList<AssignDaysPassTemplate>
  {
    #region Constructor

    /// <summary>
    /// Basic constructor.
    /// </summary>
    public AssignDaysPassTemplatePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
    {
      var properties = new List<EntityPropertyDescriptor>()
      {
        CreateIdentifierPropertyDescriptor(),
        CreateDescriptionPropertyDescriptor()
      };

      // Attribute descriptors follow identifier and description in the list handed to Initialize.
      properties.AddRange(CreatePassAttributesPropertyDescriptors(container));

      var options = new AssignDaysPassTemplatePropertyOptions();
      options.EnableAllProperties();

      Initialize(properties, options);
    }
    #endregion // Constructor

    private System.Collections.Generic.List<EntityPropertyDescriptor> CreatePassAttributesPropertyDescriptors(IUnityContainer container)
    {
      var commonAttributesPropertyDescriptors = container.Resolve<PassAttributesPropertyDescriptorList>();
      // Eleven common attributes are removed in total: the same four as on the pass list, then the
      // multi-day routing and layover group, then compartment routing.
      commonAttributesPropertyDescriptors.Remove(commonAttributesPropertyDescriptors.PickupsAtEnd);
      commonAttributesPropertyDescriptors.Remove(commonAttributesPropertyDescriptors.UseEquipmentTypeUsageOrdering);
      commonAttributesPropertyDescriptors.Remove(commonAttributesPropertyDescriptors.MinimumPercentOfPreferredTime);
      commonAttributesPropertyDescriptors.Remove(commonAttributesPropertyDescriptors.RouteMinimumPercentOfCapacity);

      // Multi-day routing and its layover settings are not offered on templates.
      commonAttributesPropertyDescriptors.Remove(commonAttributesPropertyDescriptors.MultiDayRoutingIsEnabled);
      commonAttributesPropertyDescriptors.Remove(commonAttributesPropertyDescriptors.UseLayoverLocations);
      commonAttributesPropertyDescriptors.Remove(commonAttributesPropertyDescriptors.UseIndeterminateLocation);
      commonAttributesPropertyDescriptors.Remove(commonAttributesPropertyDescriptors.MultiDayRoutingIsPaid);
      commonAttributesPropertyDescriptors.Remove(commonAttributesPropertyDescriptors.RecalculateLayoversAfterRouteCreation);
      commonAttributesPropertyDescriptors.Remove(commonAttributesPropertyDescriptors.MultiDayMaxLayovers);

      commonAttributesPropertyDescriptors.Remove(commonAttributesPropertyDescriptors.EnableCompartmentRouting);

      // Only the descriptors left after the removals are copied, each with the "CommonAttributes."
      // prefix.
      var prefixedDescriptors = commonAttributesPropertyDescriptors.CopyDescriptorsWithPrefix("CommonAttributes.");
      var strategicAttributesDescriptors = container.Resolve<StrategicPassAttributesPropertyDescriptorList>();
      // Strategic attributes are appended unchanged, so they follow all the common ones.
      prefixedDescriptors.AddRange(strategicAttributesDescriptors.CopyDescriptorsWithPrefix("StrategicAttributes."));

      return prefixedDescriptors;
    }
  }
}
