/*
 * Declares the columns for break templates as a fixed list of seven descriptors. Each descriptor
 * maps a snake-case key to a BreakTemplate property and carries a resource title and a value type,
 * with mass editing switched off. The constructor passes that list, together with a fresh options
 * object that has every property enabled, to the base class's Initialize.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class BreakTemplatePropertyDescriptorList : EntityPropertyDescriptorList<BreakTemplate>
    {
        public BreakTemplatePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
        {
            // Both arguments are ready at this point. The descriptor list is a field initializer,
            // and C# runs field initializers before the base constructor, so the list is already
            // filled when this body runs. The options come from the getter below.
            Initialize(_propertyDescriptors, _savePropertyOptions, false, true);
        }

        /// <summary>
        /// The two localized entries declare string as their stored type and an enum as their Type.
        /// The three bool flags carry no validation rule or format expression.
        /// </summary>
        private readonly List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
        {
            new EntityPropertyDescriptor("target_span", "TargetSpan", typeof (BreakTemplate))
            {
                // Both TimeSpan columns take their validation rule and their format expression
                // from the same static validator on BreakTemplate, so the rule that checks input
                // and the format that displays it stay paired.
                ValidationRule = BreakTemplate.TargetSpanValidator,
                Title = ProjectResources.BreakTemplateTargetSpanTitle,
                Type = typeof(System.TimeSpan),
                FormatExpression = BreakTemplate.TargetSpanValidator.Expression,
                AllowMassEdit = false,
            },
            new EntityPropertyDescriptor("break_length", "BreakLength", typeof (BreakTemplate))
            {
                ValidationRule = BreakTemplate.BreakLengthValidator,
                Title = ProjectResources.BreakTemplateBreakLengthTitle,
                Type = typeof(System.TimeSpan),
                FormatExpression = BreakTemplate.BreakLengthValidator.Expression,
                AllowMassEdit = false,
            },
            new LocalizedPropertyDescriptor("localized_span_start", "SpanStart", typeof (BreakTemplate), typeof(string), string.Empty)
            {
                Title = ProjectResources.BreakTemplateSpanStartTitle,
                Type = typeof(BreakTemplate.SpanStartType),
                AllowMassEdit = false
            },
            new LocalizedPropertyDescriptor("localized_placement", "Placement", typeof (BreakTemplate), typeof(string), string.Empty)
            {
                Title = ProjectResources.BreakTemplatePlacementTitle,
                Type = typeof(BreakTemplate.PlacementRule),
                AllowMassEdit = false
            },
            new EntityPropertyDescriptor("consider_drive_time_only", "ConsiderDriveTimeOnly", typeof (BreakTemplate))
            {
                Title = ProjectResources.BreakTemplateConsideredTimeTitle,
                Type = typeof(bool),
                AllowMassEdit = false
            },
            new EntityPropertyDescriptor("is_recurring", "IsRecurring", typeof (BreakTemplate))
            {
                Title = ProjectResources.BreakTemplateRecurringTitle,
                Type = typeof(bool),
                AllowMassEdit = false
            },
            new EntityPropertyDescriptor("paid", "Paid", typeof (BreakTemplate))
            {
                Title = ProjectResources.BreakTemplatePaidTitle,
                Type = typeof(bool),
                AllowMassEdit = false
            }
        };

        /// <summary>
        /// This is a property, not a field, so each read builds a new BreakTemplatePropertyOptions
        /// with all properties enabled. Within this class, the constructor is the only place that
        /// reads it.
        /// </summary>
        private BreakTemplatePropertyOptions _savePropertyOptions
        {
            get
            {
                var options = new BreakTemplatePropertyOptions();
                options.EnableAllProperties(null);
                return options;
            }
        }

    }
}
