/*
 * Describes the two columns of a layover location's open/close detail: the days of the week and
 * the daily open and close time. Both are read through the DailyTimePeriod path. The constructor
 * passes these descriptors and a fully enabled set of save options to the base Initialize.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors 
{
  public class LayoverLocationOpenCloseDetailPropertyDescriptorList : EntityPropertyDescriptorList<LayoverLocationOpenCloseDetail> 
  {
    /// <summary>
    /// No column here can be sorted or queried. Days are typed as DayOfWeekFlags and drawn through
    /// an IDaysOfTheWeekRenderer display template. The time column is typed as the whole
    /// DailyTimePeriod and is also kept out of mass edit.
    /// </summary>
    private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
                                                                  {
                                                                    new EntityPropertyDescriptor("days", "DailyTimePeriod.DaysOfWeek", typeof(LayoverLocationOpenCloseDetail))
                                                                    {
                                                                      Title = ProjectResources.DaysOfTheWeekCaption,
                                                                      Type = typeof(DayOfWeekFlags),
                                                                      AllowSorting = false,
                                                                      DisplayDataTemplateType = typeof(IDaysOfTheWeekRenderer),
                                                                      IsQueryable = false
                                                                    },

                                                                    new EntityPropertyDescriptor("open_close_time", "DailyTimePeriod", typeof(LayoverLocationOpenCloseDetail))
                                                                    {
                                                                      Title = ProjectResources.OpenCloseTimeCaption,
                                                                      Type = typeof(DailyTimePeriod),
                                                                      AllowSorting = false,
                                                                      AllowMassEdit = false,
                                                                      IsQueryable = false
                                                                    },

                                                                  };

    /// <summary>
    /// The equipment manufacturer list passes true as the first flag; this list passes false, and
    /// the second flag stays true.
    /// </summary>
    public LayoverLocationOpenCloseDetailPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext) { Initialize(_propertyDescriptors, _savePropertyOptions, false, true); }

    /// <summary>
    /// A property, not a field, so each read builds a new OpenCloseDetailPropertyOptions with every
    /// property enabled. No caller shares an instance with another.
    /// </summary>
    private OpenCloseDetailPropertyOptions _savePropertyOptions
    {
      get
      {
        OpenCloseDetailPropertyOptions propertyOptions = new OpenCloseDetailPropertyOptions();  // Save all properties.
        propertyOptions.EnableAllProperties();
        return propertyOptions;
      }
    }
  }
}
