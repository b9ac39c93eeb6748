using System;
using System.Runtime.Serialization;
using System.Windows;

using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Foundation.Tools;
using Fenrario.Base.QueryExpressions;
using Fenrario.Base.TimeZone;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;
using System.Timers;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Less than or equal to a certain value.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "LessThanOrEqualToExpression", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.Expression")]
    public class LessThanOrEqualToExpression : ComparisonExpressionBase, ILessThanOrEqualToExpression, IExtendedServerExpression, IClientExpression
    {
        public LessThanOrEqualToExpression() { }

        /// <summary>
        /// Construction method that takes name and value.
        /// </summary>
        /// <param name="name">Property name.</param>
        /// <param name="value">Property value.</param>
        public LessThanOrEqualToExpression(string name, object value)
        {
            Left = new PropertyExpression { Name = name };
            Right = new ValueExpression { Value = value };
        }

        /// <summary>
        /// Gets the server expression. Date values are moved up to the next minute, or to the next day when comparing by date.
        /// </summary>
        /// <value>The server expression.</value>
        public SimpleExpressionBase ServerExpression
        {
            get
            {
                if (Value is DateTime)//Less than or euql to for server takes time equal to and less than, need to add time
                {
                    DateTime dateValue = (DateTime)Value;
                    if (CompareByDate)
                    {
                        DateTime upperBoundDate = GetUpperBoundDate(dateValue);
                        return new LessThanExpression { PropertyName = PropertyName, Value = upperBoundDate, Group = CompareByDateString, Type = TypeIdentifier };
                    }
                    else
                    {
                        dateValue = dateValue.AddSeconds(60 - dateValue.Second);
                        return new LessThanExpression { PropertyName = PropertyName, Value = dateValue, Type = TypeIdentifier };
                    }

                }
                else if (Value is RelativeDateTime)
                {
                    var relativeDateTime = new RelativeDateTime
                                               {
                                                   Unit = (Value as RelativeDateTime).Unit,
                                                   Value = (Value as RelativeDateTime).Value + 1,
                                                   ConvertToUtc = (Value as RelativeDateTime).ConvertToUtc
                                               };
                    return new LessThanExpression { PropertyName = PropertyName, Value = relativeDateTime, Type = TypeIdentifier };
                }

                return this;
            }
        }

        public SimpleExpressionBase ClientExpression
        {
            get
            {
                CompareByDate = Group == CompareByDateString;
                if (Value is RelativeDateTime)
                {
                    Value = RelativeDateTime.GetPreDefinedDateTimeDisplay(Value as RelativeDateTime);
                }
                return this;
            }
        }

        public static string TypeIdentifier
        {
            get { return "LessThanOrEqualToExpression"; }
        }

        /// <summary>
        /// This will get less than or equal to symbol.
        /// </summary>
        public override string Descriptor
        {
            get
            {
                return ProjectResources.LessThanOrEqualToExpressionDescriptor;
            }
        }

        /// <summary>
        /// Gets the upper bound for the given date in the current regions timezone
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        private static DateTime GetUpperBoundDate(DateTime dateTime)
        {
            var regionTZ = SingleRegionContext.Current.Region.Defaults.TimeZone.ToBaseWorldTimeZone();
            var convertedRegionTime = regionTZ.FromUniversalTime(dateTime);
            var secheduleStartTime = convertedRegionTime.AddDays(1);

            return regionTZ.ToUniversalTime(secheduleStartTime);
        }
    }
}
