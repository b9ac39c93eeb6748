/*
 * Turns several model types into display strings. For some model types it also lists the nested
 * properties that make up those strings, together with their dotted server paths. The Describe
 * overloads are chosen at compile time by argument type and read only the object passed in and
 * resource formats. Numeric formats come from the FormatString of fresh validation rule instances.
 * GetDescriberProperties picks a property list by exact type, and each entry is built through
 * GetDescriberProperty, which joins the model property name and the inner property name with a
 * dot.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Tools
{
    /// <summary>
    /// A static describer that designates how to describe the models
    /// </summary>
    public static class CompositeModelDescriber
    {
        public static string Describe(PersonName personName)
        {
            // A name whose three parts are all null or empty gives an empty string instead of a
            // formatted one.
            if (String.IsNullOrEmpty(personName.First) && 
                String.IsNullOrEmpty(personName.Middle) &&
                String.IsNullOrEmpty(personName.Last))
            {
                return string.Empty;
            }

            // The chained assignment gives both locals ProjectResources.Empty, which stays in
            // place for a missing first or last name. Middle is passed on as it is.
            string firstName, lastName = firstName = ProjectResources.Empty;

            if (!String.IsNullOrEmpty(personName.First))
            {
                firstName = personName.First;
            }

            if (!String.IsNullOrEmpty(personName.Last))
            {
                lastName = personName.Last;
            }

            // Arguments reach the format in the order last, first, middle. TrimEnd removes any
            // trailing whitespace the format leaves.
            return string.Format(ProjectResources.PersonNameFormat, lastName, firstName, personName.Middle).TrimEnd();
        }

        public static string Describe(Distance distance)
        {
            StringBuilder builder = new StringBuilder();
            // The numeric value is formatted first with DistanceValidationRule's FormatString. It
            // is then placed with the localized unit name into DistanceStringFormat.
            builder.AppendFormat(ProjectResources.DistanceStringFormat, string.Format(new DistanceValidationRule().FormatString, distance.Value), distance.Unit.ToLocalizedString());
            return builder.ToString();
        }

        public static string Describe(QualityPairedDistance distance)
        {
            StringBuilder builder = new StringBuilder();
            // Uses the same layout as the Distance overload, reading the inner distance held in
            // Value.
            builder.AppendFormat(ProjectResources.DistanceStringFormat, string.Format(new DistanceValidationRule().FormatString, distance.Value.Value), distance.Value.Unit.ToLocalizedString());
            return builder.ToString();
        }

        public static string Describe(QualityPairedSize size)
        {
            return string.Format(new QuantitiesValidationRule().FormatString, size.Size);
        }

        public static string Describe(DistanceCost distanceCost)
        {
            return distanceCost.Value.ToString();
        }

        public static string Describe(DailyRoutingSession routingSession)
        {
            // A blank or whitespace description, or a deleted session, gives the short date alone.
            // Otherwise the date and description are combined through SessionStringFormat.
            if (String.IsNullOrWhiteSpace(routingSession.Description) || routingSession.IsDeleted)
            {
                return routingSession.SessionDateValue.ToShortDateString();
            }
            return String.Format(ProjectResources.SessionStringFormat, routingSession.SessionDateValue.ToShortDateString(), routingSession.Description);            
        }

        public static string Describe(StrategicRoutingSession strategicRoutingSession)
        {
            // Without a StartDateGridValue only the description is shown. With one, the date shown
            // comes from SessionDateValue.
            if (!strategicRoutingSession.StartDateGridValue.HasValue )
            {
                return strategicRoutingSession.Description;
            }
            
            return String.Format(ProjectResources.SessionStringFormat, strategicRoutingSession.SessionDateValue.ToShortDateString(), strategicRoutingSession.Description);
        }

        public static string Describe(Worker worker)
        {
            return string.Format(ProjectResources.StandardDescribableEntityDisplayFormat, worker.Identifier, ProjectResources.StandardDescribableSeparatorString, worker.Description);
        }

        public static string Describe(Carrier carrier)
        {
            return carrier.CarrierName;
        }

        public static string Describe(Coordinate coordinate)
        {
            Fenrario.Base.Spatial.Coordinate coor = coordinate.ToSpatial();
            return string.Format(ProjectResources.CoordinateStringFormat, coor.LatitudeAsDouble, coor.LongitudeAsDouble);
        }

        public static string Describe(SpeedBracketSet speedBracketSet)
        {
            // The bracket values are wrapped in parentheses and placed after the identifier and
            // separator.
            return string.Format(ProjectResources.StandardDescribableEntityDisplayFormat, speedBracketSet.Identifier, ProjectResources.StandardDescribableSeparatorString, "(" + speedBracketSet.SpeedBracketValues + ")");
        }

        /// <summary>
        /// Types are compared with ==, so a subclass of a listed type does not match and, like any
        /// unlisted type, gets an empty list. For example,
        /// GetDescriberProperties&lt;Worker&gt;("Driver") gives Identifier, Name.First, Name.Last
        /// and Name.Middle, with server names Driver.Identifier, Driver.Name.First and so on.
        /// </summary>
        public static List<DescriberProperty> GetDescriberProperties<T>(string modelPropertyName) where T : DataTransferObject
        {
            if (typeof(T) == typeof(PersonName))
            {
                return CreatePersonNameDescriberProperties(modelPropertyName);
            }
            if (typeof(T) == typeof(DailyRoutingSession))
            {
                return CreateRoutingSessionProperties(modelPropertyName);
            }
            if (typeof(T) == typeof(Worker))
            {
                return CreateWorkerDescriberProperties(modelPropertyName);
            }
            if (typeof(T) == typeof(Equipment))
            {
                return CreateEquipmentDescriberProperties(modelPropertyName);
            }
            if (typeof(T) == typeof(Carrier))
            {
                return CreateCarrierDescriberProperties(modelPropertyName);
            }
            // else no associated describer
            return new List<DescriberProperty>();
        }

        private static List<DescriberProperty> CreatePersonNameDescriberProperties(string personNamePropertyName)
        {
            return new List<DescriberProperty>
            {
                GetDescriberProperty(personNamePropertyName, "First"),
                GetDescriberProperty(personNamePropertyName, "Last"),
                GetDescriberProperty(personNamePropertyName, "Middle"),
            };
        }

        private static List<DescriberProperty> CreateRoutingSessionProperties(string routingSessionPropertyName)
        {
            return new List<DescriberProperty>
            {
                GetDescriberProperty(routingSessionPropertyName, "SessionDateValue"),
                GetDescriberProperty(routingSessionPropertyName, "Description"),
            };
        }

        private static List<DescriberProperty> CreateWorkerDescriberProperties(string workerPropertyName)
        {
            return new List<DescriberProperty>
            {
                GetDescriberProperty(workerPropertyName, "Identifier"),
                GetDescriberProperty(workerPropertyName, "Name.First"),
                GetDescriberProperty(workerPropertyName, "Name.Last"),
                GetDescriberProperty(workerPropertyName, "Name.Middle")
            };
        }

        private static List<DescriberProperty> CreateEquipmentDescriberProperties(string equipmentPropertyName)
        {
            return new List<DescriberProperty>
            {
                GetDescriberProperty(equipmentPropertyName, "Identifier"),
            };
        }

        private static List<DescriberProperty> CreateCarrierDescriberProperties(string carrierPropertyName)
        {
            return new List<DescriberProperty>
            {
                GetDescriberProperty(carrierPropertyName, "CarrierName"),
            };
        }

        /// <summary>
        /// Name keeps the inner path, such as "Name.First", while ServerQualifiedName prefixes it
        /// with the model property name.
        /// </summary>
        private static DescriberProperty GetDescriberProperty(string modelPropertyName, string propertyName)
        {
            return new DescriberProperty
            {
                Name = propertyName,
                ServerQualifiedName = GetServerQualifiedName(modelPropertyName, propertyName)
            };
        }

        /// <summary>
        /// For example, ("Session", "Description") gives "Session.Description". Neither part is
        /// checked for null or empty.
        /// </summary>
        private static string GetServerQualifiedName(string modelPropertyName, string propertyName)
        {
            return string.Format("{0}.{1}", modelPropertyName, propertyName);
        }
    }
}
