using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Persistence;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Tools
{
    /// <summary>
    /// A class that designates how to describe the domain entities(business entites) used as object properties
    /// </summary>
    public class EntityDescriber
    {
        private const string _identifierPropertyName = "Identifier";
        private const string _descriptionPropertyName = "Description";
        private const string _startDatePropertyName = "StartDate";
       
        /// <summary>
        /// Describes the supplied entity using only an identifier if supplied
        /// </summary>
        /// <param name="entity">Entity to be described</param>
        /// <param name="useShortForm">TRUE to use only the identifier</param>
        /// <returns>Describes a domain entity</returns>
        public static string Describe(DomainEntity entity, bool useShortForm = false)
        {
            var describableEntity = entity as IStandardDescribableEntity;
            if(!useShortForm && describableEntity != null)
            {
                return Describe(describableEntity);
            }
            var standardEntity = entity as IDescribableEntity;
            if(standardEntity != null)
            {
                return Describe(standardEntity);
            }

            return entity.ToString();
        }

        /// <summary>
        /// Describes the related entity of the type supplied
        /// </summary>
        /// <param name="entity">entity to be descibed</param>
        /// <returns>The string representing description of the the type.</returns>
        public static string DescribeRelatedEntity(DomainEntity entity)
        {
            var describableEntity = entity as IStandardDescribableEntity;
            if (describableEntity != null)
            {
                return DescribeRelatedEntity(describableEntity);
            }

            var standardEntity = entity as IDescribableEntity;
            if (standardEntity != null)
            {
                return Describe(standardEntity);
            }
            return entity.ToString();
        }

        /// <summary>
        /// Gets the describer property.
        /// </summary>
        /// <param name="relatedEntityPropertyName">Name of the related entity property.</param>
        /// <returns></returns>
        public static List<DescriberProperty> GetDescriberProperties<T>(string relatedEntityPropertyName) where T : IDescribableEntity
        {
            if (typeof (IStandardDescribableEntity).IsAssignableFrom(typeof (T)))
            {
                // IsSubclassOf excludes the type itself, hence the separate equality check.
                if (typeof(T).IsSubclassOf(typeof(RoutingSession)) || typeof(T) == typeof(RoutingSession))
                {
                    return CreateStandardDescriberProperties(relatedEntityPropertyName, _startDatePropertyName);
                }

                if (typeof(T) == typeof(CustomEntityPropertyMetaData))
                {
                    return CreateIdentifierDescriberProperties(relatedEntityPropertyName);
                }

                // Decide what properties to use in describable entity based on metadata setting in RelatedEntityDisplaySetting.
                var displaySettingFor = RelatedEntityDisplaySetting.DisplaySettingFor(typeof(T));

                switch(displaySettingFor.DisplayType)
                {
                    case RelatedEntityDisplayType.DescriptionOnly:
                        return CreateDescriptionDescriberProperties(relatedEntityPropertyName);
                    case RelatedEntityDisplayType.IdentifierOnly:
                        return CreateIdentifierDescriberProperties(relatedEntityPropertyName);
                    case RelatedEntityDisplayType.IdentifierAndDescription:
                        return CreateStandardDescriberProperties(relatedEntityPropertyName);
                    default: return CreateDescriptionDescriberProperties(relatedEntityPropertyName);
                }
            }
            return CreateIdentifierDescriberProperties(relatedEntityPropertyName);
        }

        /// <summary>
        /// Method to only get the identifier for an entity which is no longer reported by the server
        /// since we opted to not have the section of the describer which contained the qualifier + separator characters.
        /// </summary>
        /// <param name="lookupString">string being sent from the server in identifier and description.</param>
        /// <returns>List of strings which only contains Identifier of the entity.</returns>
        public static List<string> ParseLookupString(string lookupString)
        {
            String separatorCharacters = ProjectResources.StandardDescribableSeparatorString;

            if (lookupString.Contains(separatorCharacters))
            {
                int seperatorCharactersLength = separatorCharacters.Length;
                String identifier = lookupString.Substring(0, lookupString.IndexOf(separatorCharacters));
                // The description length is the total length minus the separator index minus the
                // separator length. For "AB::CD" with separator "::" that is 6 - 2 - 2 = 2, giving
                // "CD".
                String description = lookupString.Substring(lookupString.IndexOf(separatorCharacters) + seperatorCharactersLength, lookupString.Length - lookupString.IndexOf(separatorCharacters) - seperatorCharactersLength);

                return new List<string> { identifier, description };
            }
            return new List<string> { lookupString };
        }

        /// <summary>
        /// Describes the supplied entity using the Identifier
        /// </summary>
        /// <param name="entity">The entity to be described</param>
        /// <returns>entity ID</returns>
        private static string Describe(IDescribableEntity entity)
        {
            return entity.Identifier;
        }

        /// <summary>
        /// Describes the related entity, used under relationship scenario.
        /// </summary>
        /// <param name="entity">Entity to be displayed</param>
        /// <returns>Describes a related entity if supplied</returns>
        private static string DescribeRelatedEntity(IStandardDescribableEntity entity)
        {
            // Sessions and custom property metadata are handled before the display setting, so the
            // setting never applies to them.
            var relatedEntityDisplaySetting = RelatedEntityDisplaySetting.DisplaySettingFor(entity.GetType());
            if (entity is DailyRoutingSession || entity is StrategicRoutingSession)
            {
                return entity.ToString(); //returns date description
            }
            if (entity is CustomEntityPropertyMetaData)
            {
                return entity.Identifier;
            }

            // Show description only if it is set to RelatedEntityDisplayType.DescriptionOnly
            if (relatedEntityDisplaySetting.DisplayType == RelatedEntityDisplayType.DescriptionOnly)
            {
                // An empty description yields a fixed run of spaces, not an empty string.
                return String.IsNullOrEmpty(entity.Description) ? "           " : entity.Description;
            }
            // Show Id and description if it is set to RelatedEntityDisplayType.IdentifierAndDescription
            if (relatedEntityDisplaySetting.DisplayType == RelatedEntityDisplayType.IdentifierAndDescription)
            {
                // With no description only the identifier is returned, so the separator never
                // trails an empty description.
                if (String.IsNullOrEmpty(entity.Description))
                {
                    return entity.Identifier;
                }
                else
                {
                    return string.Format(ProjectResources.StandardDescribableEntityDisplayFormat, entity.Identifier, ProjectResources.StandardDescribableSeparatorString, entity.Description);
                }
            }

            // By default is Id only
            return entity.Identifier;
        }

        /// <summary>
        /// Describes the supplied entity using Id and description if supplied.
        /// </summary>
        /// <param name="entity">The entity to be described</param>
        /// <returns>Entity describing the specified.</returns>
        private static string Describe(IStandardDescribableEntity entity)
        {
            return String.IsNullOrEmpty(entity.Description) ? entity.Identifier : string.Format(ProjectResources.StandardDescribableEntityDisplayFormat, entity.Identifier, ProjectResources.StandardDescribableSeparatorString, entity.Description);
        }

        private static List<DescriberProperty> CreateIdentifierDescriberProperties(string relatedEntityPropertyName)
        {
            return new List<DescriberProperty>
            {
               GetDescriberProperty(relatedEntityPropertyName, _identifierPropertyName),
            };
        }

        private static List<DescriberProperty> CreateDescriptionDescriberProperties(string relatedEntityPropertyName)
        {
            return new List<DescriberProperty>
            {
               GetDescriberProperty(relatedEntityPropertyName, _descriptionPropertyName),
            };
        }

        /// <summary>
        /// idPropertyName lets routing sessions substitute StartDate for Identifier; the
        /// description path is always second.
        /// </summary>
        private static List<DescriberProperty> CreateStandardDescriberProperties(string relatedEntityPropertyName, string idPropertyName = EntityDescriber._identifierPropertyName)
        {
            return new List<DescriberProperty>
            {
               GetDescriberProperty(relatedEntityPropertyName, idPropertyName),
               GetDescriberProperty(relatedEntityPropertyName, EntityDescriber._descriptionPropertyName),
            };
        }

        private static DescriberProperty GetDescriberProperty(string relatedEntityPropertyName, string propertyName)
        {
            return new DescriberProperty
            {
                Name = propertyName,
                ServerQualifiedName = GetServerQualifiedName(relatedEntityPropertyName, propertyName)
            };
        }

        private static string GetServerQualifiedName(string relatedEntityPropertyName, string propertyName)
        {
            return string.Format("{0}.{1}", relatedEntityPropertyName, propertyName);
        }
    }
}
