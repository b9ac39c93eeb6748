/*
 * Turns a list of filter expressions into a tree of display records for a tooltip.
 * BuildToolTipExpressions walks the top-level list and sends each comparison expression to
 * GetComparisonExpressionInfo and each composite expression to GetCompositeExpressionInfo. The
 * composite method recurses into its children and passes itself as their parent, so nested And/Or
 * groups become nested CompositeExpressionInfo objects. Each comparison is matched to a property
 * descriptor by query field, and its value is turned into text based on the descriptor's property
 * type, its validation rule and the current region's time zone. All calls share one country data
 * service.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Core.Tools;
    using Fenrario.Apex.Client.Common.Core.Validation;
    using Fenrario.Apex.Client.Common.Foundation.Tools;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;

    using Microsoft.Practices.ServiceLocation;

    using Fenrario.Base.TimeZone;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;

    #endregion

    /// <summary>
    /// Expressions helper class.
    /// </summary>
    public static class ExpressionsHelper
    {
        #region Fields
        /// <summary>
        /// Resolved from the service locator inside the type initializer. The locator must
        /// therefore be configured before any member of this class is first used; an exception
        /// thrown here surfaces as a TypeInitializationException.
        /// </summary>
        private static readonly ICountryDataService _countryDataService = ServiceLocator.Current.GetInstance<ICountryDataService>();
        #endregion

        #region Methods

        /// <summary>
        /// Builds the tool tip expressions.
        /// </summary>
        /// <typeparam name="T">Entity type</typeparam>
        /// <param name="expressions">List of expressions.</param>
        /// <param name="entityPropertyDescriptorList">Entity property descriptor list</param>
        /// <returns>List with converted expressions.</returns>
        public static List<ExpressionInfo> BuildToolTipExpressions<T>(List<SimpleExpressionBase> expressions, EntityPropertyDescriptorList<T> entityPropertyDescriptorList)
        {
            var expressionInfoList = new List<ExpressionInfo>();

            // Top-level items get no parent and show their parent label. Expressions that are
            // neither comparison nor composite are skipped. A comparison whose property has no
            // matching descriptor yields null, and that null is added to the list as is.
            foreach (var expression in expressions)
            {
                if (expression is ComparisonExpressionBase)
                {
                    expressionInfoList.Add(GetComparisonExpressionInfo(expression as ComparisonExpressionBase, null, entityPropertyDescriptorList, false));
                }
                else if (expression is CompositeExpressionBase)
                {
                    expressionInfoList.Add(GetCompositeExpressionInfo(expression as CompositeExpressionBase, null, entityPropertyDescriptorList, false));
                }
            }

            return expressionInfoList;
        }

        /// <summary>
        /// Get composite expression info.
        /// </summary>
        /// <typeparam name="T">Entity type</typeparam>
        /// <param name="expression">Expression</param>
        /// <param name="parent">Current expression parent</param>
        /// <param name="entityPropertyDescriptorList">Entity property descriptor list</param>
        /// <param name="hideParentLabel">Whether the parent label is hidden</param>
        /// <returns>Composite expression info</returns>
        private static CompositeExpressionInfo GetCompositeExpressionInfo<T>(CompositeExpressionBase expression, CompositeExpressionBase parent, EntityPropertyDescriptorList<T> entityPropertyDescriptorList, bool hideParentLabel)
        {
            var expressionInfo = new CompositeExpressionInfo
            {
                HideParentLabel = hideParentLabel
            };

            // Only nested composites carry their parent's Descriptor text; top-level ones leave
            // ParentTypeInfo null.
            if (parent != null)
            {
                expressionInfo.ParentTypeInfo = parent.Descriptor;
            }

            // The caption is chosen by runtime type. A composite that is neither And nor Or leaves
            // ExpressionTypeInfo unset.
            if (expression is AndExpression)
            {
                expressionInfo.ExpressionTypeInfo = ProjectResources.MatchAllCaption;
            }
            else if (expression is OrExpression)
            {
                expressionInfo.ExpressionTypeInfo = ProjectResources.MatchAnyCaption;
            }

            foreach (var currentExpression in expression.Expressions)
            {
                if (currentExpression is ComparisonExpressionBase)
                {
                    // Only the child found at index 0 hides its parent label. For an And group
                    // with children A, B and C, A hides the label, while B and C show it. IndexOf
                    // returns the first equal element, so a repeat of the first child later in the
                    // list also gets true.
                    var hideExpressionParent = (expression.Expressions.ToList().IndexOf(currentExpression) == 0);

                    expressionInfo.ExpressionInfoList.Add(GetComparisonExpressionInfo(currentExpression as ComparisonExpressionBase, expression, entityPropertyDescriptorList, hideExpressionParent));
                }
                else if (currentExpression is CompositeExpressionBase)
                {
                    // Recursing with this group as the parent makes the depth of the result tree
                    // match the nesting depth of the expressions.
                    var composite = currentExpression as CompositeExpressionBase;
                    var hideExpressionParent = (expression.Expressions.ToList().IndexOf(currentExpression) == 0);

                    expressionInfo.ExpressionInfoList.Add(GetCompositeExpressionInfo(composite, expression, entityPropertyDescriptorList, hideExpressionParent));
                }
            }

            return expressionInfo;
        }

        /// <summary>
        /// Get comparison expression info.
        /// </summary>
        /// <typeparam name="T">Entity type</typeparam>
        /// <param name="expression">Expression</param>
        /// <param name="parent">Current expression parent</param>
        /// <param name="entityPropertyDescriptorList">Entity property descriptor list</param>
        /// <param name="hideParentLabel">Whether the parent label is hidden</param>
        /// <returns>Expression info</returns>
        private static ExpressionInfo GetComparisonExpressionInfo<T>(ComparisonExpressionBase expression, CompositeExpressionBase parent, EntityPropertyDescriptorList<T> entityPropertyDescriptorList, bool hideParentLabel)
        {
            // Linear scan in which the first descriptor whose QueryField equals the expression's
            // PropertyName wins; later matches are ignored.
            foreach (EntityPropertyDescriptor currentDescriptor in entityPropertyDescriptorList)
            {
                if (currentDescriptor.QueryField == expression.PropertyName)
                {
                    string valueInfo = null;

                    string parentTypeInfo = null;

                    if (parent != null)
                    {
                        parentTypeInfo = parent.Descriptor;
                    }

                    // A null value becomes an empty string before any type-based formatting, so
                    // the branches below can assume a non-null value.
                    if (expression.Value == null)
                    {
                        valueInfo = string.Empty;
                    }
                    else if (currentDescriptor.PropertyType.IsSubclassOf(typeof(AggregateRootEntity)))
                    {
                        // References to aggregate root entities are formatted only when the value
                        // is a long key. That key is looked up and the entity's ToString text is
                        // used. Any other value type, or a failed lookup, leaves valueInfo null.
                        if (expression.Value is long)
                        {
                            valueInfo = EntityLookupTool.LookupDomainEntityByKey((long)expression.Value, currentDescriptor.PropertyType)?.ToString();
                        }
                    }
                    else if (currentDescriptor.PropertyType == typeof(Country))
                    {
                        // Country values are taken as ISO3 abbreviation strings and resolved
                        // through the shared service. The cast requires the value to be a string.
                        valueInfo = _countryDataService.RetrieveCountryByISO3Abbr((string)expression.Value).ToString();
                    }
                    else if (currentDescriptor.PropertyType.IsSubclassOf(typeof(Enum)))
                    {
                        // Reflection invokes the generic EnumeratorTool.GetLocalizedValue, closed
                        // over the enum property type, with the raw value. A non-string result
                        // becomes null through the as cast.
                        valueInfo = GenericsHelper.InvokeGenericMethod(typeof(EnumeratorTool), "GetLocalizedValue", null, currentDescriptor.PropertyType, expression.Value) as string;
                    }
                    else if (expression.Value is RelativeDateTime)
                    {
                        // Relative dates are shown by the Name of their display entry; when no
                        // display entry is returned, valueInfo stays null.
                        var dateTimeValue = RelativeDateTime.GetDateTimeDisplay(expression.Value as RelativeDateTime);

                        if (dateTimeValue != null)
                        {
                            valueInfo = dateTimeValue.Name;
                        }
                    }
                    else
                    {
                        // Time-of-day values are parsed from their XSD time text and then
                        // formatted with the descriptor's FormatExpression. If the parse yields
                        // null, valueInfo stays null.
                        if (currentDescriptor.PropertyType == typeof(ITimeOfDay))
                        {
                            var currentDate = DateTimeTool.XsdTimeToDateTime(expression.Value.ToString());

                            if (currentDate != null)
                            {
                                valueInfo = ((DateTime)currentDate).ToString(currentDescriptor.FormatExpression);
                            }
                        }
                        else if (expression.Value is DateTime)
                        {
                            // The IDate check comes first, so plain dates are printed as stored
                            // without any time-zone conversion. Otherwise CompareByDate converts
                            // the UTC value to the region's time zone and shows only the date.
                            // Failing both, the full date and time are formatted in that zone.
                            if (currentDescriptor.PropertyType == typeof(IDate))
                            {
                                valueInfo = ((DateTime)expression.Value).ToShortDateString();
                            }
                            else if (expression.CompareByDate)
                            {
                                valueInfo = SingleRegionContext.Current.Region.Defaults.TimeZone.ToBaseWorldTimeZone().FromUniversalTime((DateTime)expression.Value).ToShortDateString();
                            }
                            else
                            {
                                valueInfo = SingleRegionContext.Current.Region.Defaults.TimeZone.ToBaseWorldTimeZone().FormatDateTime((DateTime)expression.Value, false);
                            }
                        }
                        else if (currentDescriptor.PropertyType == typeof(TimeSpan))
                        {
                            TimeSpan time;

                            // Custom property descriptors hold durations as a count of seconds, so
                            // a value of 5400 becomes 1 hour 30 minutes. Every other descriptor
                            // must already hold a TimeSpan, or the cast throws.
                            if (currentDescriptor is Core.EntityDescriptors.CustomPropertyDescriptor)
                            {
                                time = TimeSpan.FromSeconds(Convert.ToInt32(expression.Value));
                            }
                            else
                            {
                                time = (TimeSpan)expression.Value;
                            }

                            // The validation rule picks the duration format. A rule of any type
                            // other than the three checked leaves valueInfo null, while having no
                            // rule at all uses the default ToTotalHourString overload.
                            if (currentDescriptor.ValidationRule != null)
                            {
                                if (currentDescriptor.ValidationRule is VariableServiceTimeValidationRule)
                                {
                                    valueInfo = time.ToVariableServiceTimeString();
                                }
                                else if (currentDescriptor.ValidationRule is ServiceTimeValidationRule)
                                {
                                    // A ServiceTimeValidationRule with a positive Precision calls
                                    // ToTotalHourString(false, true). A precision of zero or less
                                    // falls back to the same (true, false) call used for
                                    // hour-minute strings.
                                    if (((ServiceTimeValidationRule)currentDescriptor.ValidationRule).Precision > 0)
                                    {
                                        valueInfo = time.ToTotalHourString(false, true);
                                    }
                                    else
                                    {
                                        valueInfo = time.ToTotalHourString(true, false);
                                    }
                                }
                                else if (currentDescriptor.ValidationRule is HourMinuteStringValidationRule)
                                {
                                    valueInfo = time.ToTotalHourString(true, false);
                                }
                            }
                            else
                            {
                                valueInfo = time.ToTotalHourString();
                            }
                        }
                        else if (expression.Value is bool)
                        {
                            // Booleans are shown with localized captions instead of the
                            // framework's True/False text.
                            valueInfo = ((bool)expression.Value) ? ProjectResources.TrueCaption : ProjectResources.FalseCaption;
                        }
                        else if (expression.Value != null)
                        {
                            valueInfo = expression.Value.ToString();
                        }
                        else
                        {
                            valueInfo = "";
                        }
                    }

                    // The record combines the descriptor's Title, the parent group's Descriptor,
                    // the comparison's own Descriptor and the formatted value.
                    return new ExpressionInfo
                    {
                        PropertyInfo = currentDescriptor.Title,

                        ParentTypeInfo = parentTypeInfo,

                        ExpressionTypeInfo = expression.Descriptor,

                        ValueInfo = valueInfo,

                        HideParentLabel = hideParentLabel
                    };
                }
            }

            // Reached only when no descriptor's QueryField matches the expression's PropertyName.
            return null;
        }
        #endregion
    }
}
