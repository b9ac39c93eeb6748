#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// The base of the property options: each boolean member tells the server to read or write the property of that name,
    /// each member named after a property with "Options" tells it how far to go into a child entity.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions))]
    public class PropertyOptions : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Tells whether these options ask for at least every property, and child property, that the given options ask for.
        /// </summary>
        public virtual bool Contains(PropertyOptions optionsToCompare) {
            if ((optionsToCompare == null)) {
                return true;
            }
            if ((optionsToCompare.GetType().IsInstanceOfType(this) == false)) {
                return false;
            }
            foreach (System.Reflection.PropertyInfo property in optionsToCompare.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)) {
                if ((property.GetIndexParameters().Length != 0)) {
                    continue;
                }
                if ((property.PropertyType == typeof(bool))) {
                    if (((bool)(property.GetValue(optionsToCompare, null)) && ((bool)(property.GetValue(this, null)) == false))) {
                        return false;
                    }
                }
                else if (typeof(PropertyOptions).IsAssignableFrom(property.PropertyType)) {
                    PropertyOptions theirs = ((PropertyOptions)(property.GetValue(optionsToCompare, null)));
                    PropertyOptions mine = ((PropertyOptions)(property.GetValue(this, null)));
                    if (((theirs != null) && ((mine == null) || (mine.Contains(theirs) == false)))) {
                        return false;
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// Gives options that ask for every property, and child property, that these options or the given options ask for.
        /// </summary>
        public virtual PropertyOptions Union(PropertyOptions optionsToAdd) {
            if (this.Contains(optionsToAdd)) {
                return this;
            }
            if (optionsToAdd.Contains(this)) {
                return optionsToAdd;
            }
            PropertyOptions union = ((PropertyOptions)(this.MemberwiseClone()));
            foreach (System.Reflection.PropertyInfo property in optionsToAdd.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)) {
                if (((property.CanWrite == false) || (property.GetIndexParameters().Length != 0) || (property.DeclaringType.IsInstanceOfType(union) == false))) {
                    continue;
                }
                if (((property.PropertyType == typeof(bool)) && (bool)(property.GetValue(optionsToAdd, null)))) {
                    property.SetValue(union, true, null);
                }
                else if ((typeof(PropertyOptions).IsAssignableFrom(property.PropertyType) && (property.GetValue(optionsToAdd, null) != null))) {
                    PropertyOptions mine = ((PropertyOptions)(property.GetValue(union, null)));
                    PropertyOptions theirs = ((PropertyOptions)(property.GetValue(optionsToAdd, null)));
                    property.SetValue(union, ((mine == null) ? theirs : mine.Union(theirs)), null);
                }
            }
            return union;
        }
    }
}

#pragma warning restore 1591
