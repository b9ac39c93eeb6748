/*
 * Adds a strategic-attributes value to the strategic pass template, kept in a private field behind
 * a plain property.
 */
using Fenrario.Apex.Client.Common.Core.Interfaces;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public partial class StrategicPassTemplate
    {
        /// <summary>
        /// OptionalField lets a binary stream without this field still deserialize, leaving it
        /// null.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private StrategicPassAttributes StrategicAttributesField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public StrategicPassAttributes StrategicAttributes
        {
            get
            {
                return this.StrategicAttributesField;
            }
            set
            {
                this.StrategicAttributesField = value;
            }
        }
    }
}
