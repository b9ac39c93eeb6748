/*
 * Builds a localized message for a ValidationFailure. The public ToLocalizedString picks a layout
 * by failure type and, for every type except Uploadable, calls the private
 * ToLocalizedPropertyString to name the failing property. That helper follows the dotted property
 * path by reflection from the referenced object and describes each intermediate value. It then
 * asks the service locator for the EntityPropertyDescriptorList of the last type reached, to get a
 * title for the final segment. When no list is found or the lookup throws, it falls back to the
 * raw segment name and logs the problem.
 */
using System.Collections;
using System.Reflection;
using System.Text;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Microsoft.Practices.ServiceLocation;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Models
{
    public static class ValidationFailureExtensions
    {
        public static string ToLocalizedString(this ValidationFailure self)
        {
            var toReturn = new StringBuilder();

            // Uploadable failures return only the type's localized text, with no property, value
            // or limits.
            if (self.Type == ValidationFailure.FailureType.Uploadable)
            {
                toReturn.Append(self.Type.ToLocalizedString());
                return toReturn.ToString();
            }

            if (self.Type == ValidationFailure.FailureType.Range)
            {
                // The Range text is a format string filled with Value, Minimum and Maximum as
                // arguments 0, 1 and 2, and any empty or null one becomes "0". A failure with
                // Value 12 and only Maximum 10 fills them with 12, 0 and 10.
                var failure = string.Format(self.Type.ToLocalizedString(), string.IsNullOrEmpty(self.Value)
                                                                       ? "0"
                                                                       : self.Value, string.IsNullOrEmpty(self.Minimum)
                                                                       ? "0"
                                                                       : self.Minimum, string.IsNullOrEmpty(self.Maximum)
                                                                       ? "0"
                                                                       : self.Maximum);
                toReturn.AppendFormat(ProjectResources.TypePropertyFormat, failure, self.ToLocalizedPropertyString());
                return toReturn.ToString();
            }

            // Other types get the type and property, then each non-empty extra after a space in
            // the fixed order Value, Maximum, Minimum, Pattern; empty ones add no space.
            toReturn.AppendFormat(ProjectResources.TypePropertyFormat, self.Type.ToLocalizedString(), self.ToLocalizedPropertyString());
            if (!string.IsNullOrEmpty(self.Value))
            {
                toReturn.Append(" ");
                toReturn.AppendFormat(ProjectResources.ValueFormat, self.Value);
            }
            if (!string.IsNullOrEmpty(self.Maximum))
            {
                toReturn.Append(" ");
                toReturn.AppendFormat(ProjectResources.MaximumFormat, self.Maximum);
            }
            if (!string.IsNullOrEmpty(self.Minimum))
            {
                toReturn.Append(" ");
                toReturn.AppendFormat(ProjectResources.MinimumFormat, self.Minimum);
            }
            if (!string.IsNullOrEmpty(self.Pattern))
            {
                toReturn.Append(" ");
                toReturn.AppendFormat(ProjectResources.PatternFormat, self.Pattern);
            }

            return toReturn.ToString();
        }

        /// <summary>
        /// Attempts to retrieve a property title from the appropriate EntityPropertyDescriptorList.
        /// If one cannot be found, the formatted property value is returned.
        /// </summary>
        /// <param name="self">The validation failure.</param>
        /// <returns>Property name and/or descriptor.</returns>
        static string ToLocalizedPropertyString(this ValidationFailure self)
        {
            // Without a path, or without an object to walk from, the raw Property comes back
            // unchanged, and it may itself be null or empty.
            if (string.IsNullOrEmpty(self.Property) || self.ReferencedObject == null)
            {
                return self.Property;
            }

            // Only segments before the last are walked; the last one names the property whose
            // title is wanted. For "Stops[2].Address.City" the loop visits Stops[2] and Address,
            // and City is looked up on the type reached by then.
            var splitProperty = self.Property.Split('.');
            var toReturn = new StringBuilder();

            var propType = self.ReferencedObject.GetType();
            object temp = null;
            object currentLookup = self.ReferencedObject;
            for (var i = 0; i < splitProperty.GetLength(0) - 1; i++)
            {
                var part = splitProperty[i];
                var index = -1;
                if (part.Contains("["))
                {
                    // Splitting "Stops[2]" on both brackets yields "Stops", "2" and an empty
                    // string; the middle part must parse as an integer, and index stays -1 for
                    // segments without brackets.
                    var pair = part.Split('[', ']');
                    part = pair[0];
                    index = int.Parse(pair[1]);
                }

                // GetProperty matches public properties by exact name; a segment with no match
                // appends nothing and leaves propType unchanged.
                var property = propType.GetProperty(part);
                if (property != null)
                {
                    temp = property.GetValue(currentLookup, null);
                    // With an index, the collection is enumerated to that zero-based position, and
                    // the item found there replaces the collection.
                    if (temp is IEnumerable && index > -1)
                    {
                        var count = 0;
                        foreach (var item in (temp as IEnumerable))
                        {
                            if (count == index)
                            {
                                temp = item;
                                break;
                            }
                            count++;
                        }
                    }
                    // A null value ends the walk early, so the title lookup uses the type of the
                    // last non-null value, or the type of ReferencedObject if there was none.
                    if (temp == null)
                    {
                        break;
                    }
                    // Domain entities are described through EntityDescriber and anything else
                    // through ToString; each part is followed by " - ", so the title ends the
                    // chain.
                    if (temp is DomainEntity)
                    {
                        toReturn.Append(EntityDescriber.Describe(temp as DomainEntity, false));
                    }
                    else
                    {
                        toReturn.Append(temp.ToString());
                    }
                    toReturn.Append(" - ");
                    propType = temp.GetType();
                }
                currentLookup = temp;
            }

            // The descriptor list is requested for the final type reached; a single-segment path
            // such as "Name" looks it up on ReferencedObject's own type.
            var entityType = typeof(EntityPropertyDescriptorList<>).MakeGenericType(propType);
            try
            {
                dynamic entityPropertyDescriptorList = ServiceLocator.Current.GetInstance(entityType);
                // A null result appends the bare last segment and logs it; otherwise the list's
                // title replaces the segment.
                if (entityPropertyDescriptorList == null)
                {
                    toReturn.Append(splitProperty[splitProperty.GetLength(0) - 1]);
                    ServiceLocator.Current.GetInstance<Common.Foundation.Interfaces.ICustomLogger>().
                      LogError(string.Format("EntityPropertyDescriptorList not found for {0}", propType), true);
                }
                else
                {
                    toReturn.Append(entityPropertyDescriptorList.GetPropertyTitle(splitProperty[splitProperty.GetLength(0) - 1]));
                }

            }
            catch (System.Exception ex)
            {
                // Any failure while resolving or calling the list, including a run-time binding
                // error from the dynamic call, falls back to the bare segment and logs the type
                // with the exception message.
                toReturn.Append(splitProperty[splitProperty.GetLength(0) - 1]);
                ServiceLocator.Current.GetInstance<Common.Foundation.Interfaces.ICustomLogger>().
                 LogError(string.Format("EntityPropertyDescriptorList not found for {0}, {1}", propType, ex.Message), true);

            }

            return toReturn.ToString();
        }
    }
}
