/*
 * Adds typed Include overloads to Entity Framework ObjectQuery. They turn a lambda that names a
 * navigation path into the dotted string that the built-in string Include takes. Both public
 * overloads pass their expression, cast to LambdaExpression, to one private overload that walks
 * the path by reflection. A helper reads an entity name from a type's EdmEntityTypeAttribute.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace DynamicDataHelpers.Extensions
{
    public static class ObjectQueryExtensions
    {
        /// <summary>
        /// The cast to LambdaExpression makes the call bind to the private overload below, not back
        /// to this one.
        /// </summary>
        public static ObjectQuery<T> Include<T>(this ObjectQuery<T> parent, Expression<Func<T, StructuralObject>> expression)
   where T : StructuralObject
        {
            return parent.Include((LambdaExpression)expression);
        }

        public static ObjectQuery<T> Include<T>(this ObjectQuery<T> parent, Expression<Func<T, RelatedEnd>> expression)
   where T : StructuralObject
        {
            return parent.Include((LambdaExpression)expression);
        }

        private static ObjectQuery<T> Include<T>(this ObjectQuery<T> parent, LambdaExpression expression)
      where T : StructuralObject
        {
            // Only single-parameter lambdas such as x => x.Customer.Orders are accepted.
            if (expression.Parameters.Count != 1)
            {
                throw new NotSupportedException();
            }
            var items = new List<string>();

            // For x => x.Customer.Orders the body text is "x.Customer.Orders", which splits into
            // x, Customer and Orders; index 0 is the parameter name, so the loop starts at 1.
            string[] names = expression.Body.ToString().Split('.');
            Type type = expression.Parameters[0].Type;

            for (int i = 1; i < names.Length; i++)
            {
                string name = names[i];
                // Each name is looked up on the type reached by the previous step. A name with no
                // matching member gives an empty array, and indexing it throws.
                MemberInfo member = type.GetMember(name)[0];
                Type memberType = (member.MemberType == MemberTypes.Property)
                    ? ((PropertyInfo)member).PropertyType
                    : ((FieldInfo)member).FieldType;
                items.Add(name);
                type = memberType;
            }
            string include = String.Join(".", items.ToArray());
            // The collected names rejoin as "Customer.Orders". This string overload is
            // ObjectQuery's own instance Include, not one of these extensions.
            return parent.Include(include);
        }
        /// <summary>
        /// Unwraps an array element type, or the single argument of a generic type, and returns the
        /// Name of its EdmEntityTypeAttribute.
        /// </summary>
        private static string GetEntityNameFromType(Type type)
        {
            if (type.HasElementType)
            {
                type = type.GetElementType();
            }
            else if (type.IsGenericType)
            {
                Type[] genericArguments = type.GetGenericArguments();
                if (genericArguments.Length != 1)
                {
                    throw new NotSupportedException();
                }
                type = genericArguments[0];
            }
            var attributes = type.GetCustomAttributes(typeof(EdmEntityTypeAttribute), true) as EdmEntityTypeAttribute[];
            // Throws NotSupportedException unless exactly one EdmEntityTypeAttribute is found,
            // inherited ones included.
            if (attributes == null || attributes.Length != 1)
                throw new NotSupportedException();
            return attributes[0].Name;
        }
    }
}
