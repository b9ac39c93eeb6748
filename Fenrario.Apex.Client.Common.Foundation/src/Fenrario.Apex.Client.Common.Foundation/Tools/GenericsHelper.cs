using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Fenrario.Apex.Client.Common.Foundation.Tools
{
    public static class GenericsHelper
    {
        /// <summary>
        /// Calls the generic method of that name declared on the type or a base type, public or not, that takes as many
        /// parameters as given, made for the type argument.
        /// </summary>
        public static object InvokeGenericMethod(this Type declaringType, string methodName, object instance, Type typeArgument,
            params object[] parameters)
        {
            // Null parameters count as zero, so only parameterless methods match.
            int parameterCount = parameters == null ? 0 : parameters.Length;
            // DeclaredOnly limits each search to one level, so the most derived declaring type is
            // found first.
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic
                | BindingFlags.DeclaredOnly;

            for (var type = declaringType; type != null; type = type.BaseType)
            {
                // Parameter types are not compared, so among overloads with the same count the
                // first one returned wins.
                var method = type.GetMethods(flags).FirstOrDefault(m => m.Name == methodName && m.IsGenericMethodDefinition
                    && m.GetParameters().Length == parameterCount);
                if (method == null)
                {
                    continue;
                }

                try
                {
                    return method.MakeGenericMethod(typeArgument).Invoke(instance, parameters);
                }
                catch (TargetInvocationException e)
                {
                    // Rethrows the invoked method's own exception with its original stack trace
                    // instead of the reflection wrapper.
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    // Never reached. It only satisfies the compiler that the catch ends.
                    throw;
                }
            }

            throw new MissingMethodException(declaringType.FullName, methodName);
        }

        public static object InvokeGenericMethod(object instance, string methodName, Type typeArgument, object[] parameters)
        {
            // The runtime type of instance is searched, so instance must not be null.
            return InvokeGenericMethod(instance.GetType(), methodName, instance, typeArgument, parameters);
        }

        /// <summary>
        /// The name of a type as written in C#, with its type arguments: List&lt;String&gt;.
        /// </summary>
        public static string GetReadableTypeName(Type type)
        {
            if (!type.IsGenericType)
            {
                return type.Name;
            }

            // The arity suffix is cut from the name and arguments are named recursively.
            // "Dictionary`2" gives Dictionary<String, List<Int32>>.
            return type.Name.Substring(0, type.Name.IndexOf('`')) + "<"
                + string.Join(", ", type.GetGenericArguments().Select(GetReadableTypeName)) + ">";
        }
    }
}
