using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.Common.Core.Tools
{
    /// <summary>
    /// Helper class to facilitate use of expressions on the client
    /// </summary>
    public static class ExpressionTool
    {
        /// <summary>
        /// Converts a list of client expressions into a list of server expressions in a compositionally correct way by producing
        /// the appropriate translation of all composite expressions found in the expression list.
        /// The conversion is done so that only comparison expressions are converted (and not composite expressions). Composite 
        /// expressions are created recursively ensuring only one level exists between composite and comparison expressions.
        /// </summary>
        /// <param name="expressionsToConvert">
        /// Client expression list to convert which can include comparison and composite expressions
        /// </param>
        /// <returns>List of server expressions that are equivalent in meaning to the client expressions passed in</returns>
        public static List<SimpleExpressionBase> ConvertToServerExpressionList(this IEnumerable<SimpleExpressionBase> expressionsToConvert)
        {
            // Returns a new list, so the caller's list is never modified. An empty input gives an
            // empty list.
            List<SimpleExpressionBase> serverExpressionList = new List<SimpleExpressionBase>();

            foreach (SimpleExpressionBase item in expressionsToConvert)
            {
                if (item is ComparisonExpressionBase)
                {
                    // A comparison that carries a server form is replaced by it. Any other
                    // comparison passes through as is.
                    var extendedExpression = item as IExtendedServerExpression;
                    if (typeof(IExtendedServerExpression).IsInstanceOfType(item) && extendedExpression != null)
                        serverExpressionList.Add(extendedExpression.ServerExpression);
                    else
                        serverExpressionList.Add(item);
                }
                else if (item is CompositeExpressionBase)
                {
                    CompositeExpressionBase compositeExpression = item as CompositeExpressionBase;
                    // Children are converted recursively, so nested composites at any depth are
                    // rebuilt.
                    SimpleExpressionBase[] serverExpressions = ConvertToServerExpressionList(new List<SimpleExpressionBase>(compositeExpression.Expressions)).ToArray();

                    // A composite whose children all convert to nothing is dropped rather than
                    // sent empty.
                    if (serverExpressions.Length > 0)
                    {
                        // A new node is built so the input tree's composites are left untouched.
                        // Composite types other than And and Or are dropped.
                        if (compositeExpression is AndExpression)
                        {
                            serverExpressionList.Add(new AndExpression { Expressions = serverExpressions });
                        }
                        else if (compositeExpression is OrExpression)
                        {
                            serverExpressionList.Add(new OrExpression { Expressions = serverExpressions });
                        }
                    }
                }
                else
                {
                    // Items that are neither comparisons nor composites pass through unchanged.
                    serverExpressionList.Add(item);
                }
            }
            return serverExpressionList;
        }

        /// <summary>
        /// Converts a list of server expressions into a list of client expressions in a compositionally correct way by producing
        /// the appropriate translation of all composite expressions found in the expression list.
        /// The conversion is done so that only comparison expressions are converted (and not composite expressions). Composite 
        /// expressions are created recursively ensuring only one level exists between composite and comparison expressions.
        /// </summary>
        /// <param name="expressionsToConvert">
        /// Server expression list to convert which can include comparison and composite expressions
        /// </param>
        /// <returns>List of client expressions that are equivalent in meaning to the server expressions passed in</returns>
        public static List<SimpleExpressionBase> ConvertToClientExpressionList(List<SimpleExpressionBase> expressionsToConvert)
        {
            List<SimpleExpressionBase> clientExpressionList = new List<SimpleExpressionBase>();
            foreach (SimpleExpressionBase item in expressionsToConvert)
            {
                if (item is ComparisonExpressionBase)
                {
                    IClientExpression clientConvertable = item as IClientExpression;
                    if (clientConvertable != null)
                    {
                        clientExpressionList.Add(clientConvertable.ClientExpression);
                    }
                    else
                    {
                        clientExpressionList.Add(item);
                    }
                }
                else if (item is CompositeExpressionBase)
                {
                    CompositeExpressionBase compositeExpression = item as CompositeExpressionBase;
                    SimpleExpressionBase clientComposite = compositeExpression;
                    // A composite can supply its own client form. If that form is a comparison, it
                    // replaces the whole subtree.
                    IClientExpression clientConvertable = compositeExpression as IClientExpression;
                    if (clientConvertable != null)
                    {
                        clientComposite = clientConvertable.ClientExpression;
                    }

                    if (clientComposite is ComparisonExpressionBase)
                    {
                        clientExpressionList.Add(clientComposite);
                    }
                    else
                    {
                        // Otherwise the children of the original composite are converted, and the
                        // node is rebuilt as the original's And or Or type.
                        SimpleExpressionBase[] clientExpressions = ConvertToClientExpressionList(new List<SimpleExpressionBase>(compositeExpression.Expressions)).ToArray();

                        if (clientExpressions.Length > 0)
                        {
                            if (compositeExpression is AndExpression)
                            {
                                clientExpressionList.Add(new AndExpression { Expressions = clientExpressions });
                            }
                            else if (compositeExpression is OrExpression)
                            {
                                clientExpressionList.Add(new OrExpression { Expressions = clientExpressions });
                            }
                        }
                    }
                }
                else if (typeof(IClientExpression).IsInstanceOfType(item))
                {
                    IClientExpression clientConvertable = item as IClientExpression;
                    if (clientConvertable != null)
                    {
                        clientExpressionList.Add(clientConvertable.ClientExpression);
                    }
                }
            }

            return clientExpressionList;
        }
    }
}
