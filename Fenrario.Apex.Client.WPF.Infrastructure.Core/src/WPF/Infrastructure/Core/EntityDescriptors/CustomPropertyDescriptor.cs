/*
 * Describes an unbound grid column for a custom entity property, deriving the unbound value type
 * and display format from the CustomEntityPropertyType given at construction. Copies rebuild from
 * that type and then overwrite the derived members with the source's values through the chained
 * protected copy steps.
 */
using DevExpress.Data;
using Fenrario.Apex.Client.Common.Core.Models;
using System;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class CustomPropertyDescriptor : EntityPropertyDescriptor
    {
        public CustomPropertyDescriptor(string identifier, string name, Type componentType,
            CustomEntityPropertyType customPropertyType) : base(identifier, name, componentType)
        {
            CustomPropertyType = customPropertyType;
            IsUnbound = true;
            UnboundType = GetUnboundType(customPropertyType);
            FormatExpression = GetFormatExpression(customPropertyType);
        }

        public override EntityPropertyDescriptor CopyWithPrefix(string prefix, string queryField = null)
        {
            // The constructor recomputes UnboundType and FormatExpression, but the copy step below
            // replaces both with this instance's values, so later changes to them survive the
            // copy.
            var copy = new CustomPropertyDescriptor(Identifier, prefix + Name, ComponentType, CustomPropertyType);
            CopyWithPrefix(copy, prefix);

            if (queryField != null)
            {
                copy.QueryField = queryField;
            }
            return copy;
        }

        public CustomEntityPropertyType CustomPropertyType { get; private set; }
        public int Length { get; set; }
        public bool IsCalculated { get; set; }

        /// <summary>
        /// Copies Length, which the shared member copy does not handle, before delegating to it.
        /// </summary>
        protected void CopyWithPrefix(CustomPropertyDescriptor other, string prefix)
        {
            other.Length = Length;
            base.CopyWithPrefix(other, prefix);
        }

        private UnboundColumnType GetUnboundType(CustomEntityPropertyType type)
        {
            switch (type)
            {
                case CustomEntityPropertyType.Blob:
                    return UnboundColumnType.DateTime;
                case CustomEntityPropertyType.Bool:
                    return UnboundColumnType.Boolean;
                case CustomEntityPropertyType.Number:
                    return UnboundColumnType.Decimal;
                case CustomEntityPropertyType.List:
                    return UnboundColumnType.DateTime;
                case CustomEntityPropertyType.DateTime:
                    return UnboundColumnType.DateTime;
                case CustomEntityPropertyType.Text:
                    return UnboundColumnType.String;
                // Types without a case here map to Object.
                default:
                    return UnboundColumnType.Object;
            }
        }

        private string GetFormatExpression(CustomEntityPropertyType type)
        {
            // Text columns get no format expression; every other type takes the expression of the
            // validation rule built for this column's Name and Length.
            if (type == CustomEntityPropertyType.Text)
            {
                return null;
            }

            return type.GetValidationRule(Name, Length).Expression;
        }
    }
}
