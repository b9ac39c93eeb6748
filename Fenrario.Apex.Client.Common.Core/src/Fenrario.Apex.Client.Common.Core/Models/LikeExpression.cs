using System;
using System.Windows;

using Fenrario.Base.QueryExpressions;
using Fenrario.Apex.Client.Common.Core.Resources;

using Fenrario.Apex.Client.Common.Foundation.Tools;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;
using System.Timers;
using System.Windows.Controls;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// A class that defines a like expression.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "LikeExpression", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.Expression")]
    public class LikeExpression : ComparisonExpressionBase, ILikeExpression, IClientExpression
    {
        public LikeExpression() { }

        /// <summary>
        /// Construction method that takes name and value.
        /// </summary>
        /// <param name="name">Property name.</param>
        /// <param name="value">Property value.</param>
        public LikeExpression(string name, object value)
        {
            Left = new PropertyExpression { Name = name };
            Right = new ValueExpression { Value = value };
        }

        public SimpleExpressionBase ClientExpression
        {
            get
            {
                //Convert like expression to contains, endwith and beginwith
                if (Type == BeginsWithExpression.TypeIdentifier)
                {
                    BeginsWithExpression beginsWithExpression = new BeginsWithExpression();
                    beginsWithExpression.PropertyName = PropertyName;
                    beginsWithExpression.Value = (Value as string).TrimEnd(new char[] { '%' });
                    return beginsWithExpression;
                }
                else if (Type == EndsWithExpression.TypeIdentifier)
                {
                    EndsWithExpression endsWith = new EndsWithExpression();
                    endsWith.PropertyName = PropertyName;
                    endsWith.Value = (Value as string).TrimStart(new char[] { '%' });
                    return endsWith;
                }
                else if (Type == ContainsExpression.TypeIdentifier)
                {
                    return new ContainsExpression { PropertyName = PropertyName, Value = (Value as string).Replace("%", "") };
                }

                return this;

            }
        }

        /// <summary>
        /// This will get like symbol.
        /// </summary>
        public override string Descriptor
        {
            get
            {
                return ProjectResources.LikeExpressionDescriptor;

            }
        }
    }
}
