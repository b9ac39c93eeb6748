/*
 * Builds the property descriptor list for AssignDaysPass. Identifier and description come first,
 * then the common pass attributes with four of them left out and copied under a
 * "CommonAttributes." prefix. The strategic attributes follow under "StrategicAttributes.", and
 * the two pass-template descriptors come last. The whole list goes to Initialize with every
 * property option enabled.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
  public class AssignDaysPassPropertyDescriptorList : EntityPropertyDescriptorList<AssignDaysPass>
  {
    #region Constructor

    /// <summary>
    /// Basic constructor.
    /// </summary>
    public AssignDaysPassPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
    {
      var properties = new System.Collections.Generic.List<EntityPropertyDescriptor>()
      {
        CreateIdentifierPropertyDescriptor(),
        CreateDescriptionPropertyDescriptor()
      };

      properties.AddRange(CreatePassAttributesPropertyDescriptors(container));

      // Both template fields are set by their initializers before any constructor body runs, so
      // they already hold values when they are appended here, after all attribute descriptors.
      properties.Add(_hasPassTemplate);
      properties.Add(_passTemplate);

      var options = new AssignDaysPassPropertyOptions();
      options.EnableAllProperties();

      Initialize(properties, options);
    }
    #endregion // Constructor
    /// <summary>
    /// Typed as a boolean but kept out of queries and out of both kinds of filtering.
    /// </summary>
    protected readonly EntityPropertyDescriptor _hasPassTemplate = new EntityPropertyDescriptor("has_pass_template", "HasPassTemplate", typeof(AssignDaysPass))
    {
      Title = ProjectResources.HasPassTemplateTitle,
      Type = typeof(bool),
      AllowAutoFilter = false,
      AllowColumnFilter = false,
      IsQueryable = false
    };

    /// <summary>
    /// Related-entity descriptor for the template. It is hidden in list views, closed to mass edit,
    /// sorting and filtering, and described through the AssignDaysPassTemplate describer
    /// properties.
    /// </summary>
    protected readonly RelatedEntityPropertyDescriptor _passTemplate = new RelatedEntityPropertyDescriptor("pass_template", "PassTemplate", typeof(AssignDaysPass), null)
    {
      ListViewDisplay = DisplayMode.Hide,
      Title = ProjectResources.PassTemplateTitle,
      Type = typeof(AssignDaysPassTemplate),
      AllowMassEdit = false,
      AllowSorting = false,
      AllowAutoFilter = false,
      AllowColumnFilter = false,
      DescriberProperties = EntityDescriber.GetDescriberProperties<AssignDaysPassTemplate>("AssignDaysPassTemplate")
    };

    private System.Collections.Generic.List<EntityPropertyDescriptor> CreatePassAttributesPropertyDescriptors(IUnityContainer container)
    {
      var commonAttributesPropertyDescriptors = container.Resolve<PassAttributesPropertyDescriptorList>();
      // These four common attributes are removed from the resolved list before it is copied, so
      // they never reach this entity's descriptors.
      commonAttributesPropertyDescriptors.Remove(commonAttributesPropertyDescriptors.PickupsAtEnd);
      commonAttributesPropertyDescriptors.Remove(commonAttributesPropertyDescriptors.UseEquipmentTypeUsageOrdering);
      commonAttributesPropertyDescriptors.Remove(commonAttributesPropertyDescriptors.MinimumPercentOfPreferredTime);
      commonAttributesPropertyDescriptors.Remove(commonAttributesPropertyDescriptors.RouteMinimumPercentOfCapacity);

      var prefixedDescriptors = commonAttributesPropertyDescriptors.CopyDescriptorsWithPrefix("CommonAttributes.");
      var strategicAttributesDescriptors = container.Resolve<StrategicPassAttributesPropertyDescriptorList>();
      // Strategic attributes are appended after the common ones, with none removed.
      prefixedDescriptors.AddRange(strategicAttributesDescriptors.CopyDescriptorsWithPrefix("StrategicAttributes."));

      return prefixedDescriptors;
    }
  }
}
