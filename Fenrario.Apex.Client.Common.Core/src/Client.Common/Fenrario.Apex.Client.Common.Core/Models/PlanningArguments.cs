/*
 * Packs a route-creation request: the route's own SaveRouteArgs, its stops as SaveStopArgs,
 * property options and a flag about an already existing route. Each property is a plain field
 * accessor, so the flag is only carried here and is not evaluated.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="CreateRouteArgs", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class CreateRouteArgs : DataTransferObject {
        
        [global::System.Runtime.Serialization.OptionalField()]
        private bool FailIfRouteExistsField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private RoutePropertyOptions PropertyOptionsField;
        
        [global::System.Runtime.Serialization.OptionalField()]
        private SaveRouteArgs RouteArgsField;
        
        /// <summary>
        /// The array is typed SaveStopArgs. Through that type's KnownType list it can hold derived
        /// stop argument objects such as SaveServiceableStopArgs, and each element keeps its
        /// runtime type through serialization.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalField()]
        private SaveStopArgs[] StopsField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool FailIfRouteExists {
            get {
                return this.FailIfRouteExistsField;
            }
            set {
                this.FailIfRouteExistsField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public RoutePropertyOptions PropertyOptions {
            get {
                return this.PropertyOptionsField;
            }
            set {
                this.PropertyOptionsField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public SaveRouteArgs RouteArgs {
            get {
                return this.RouteArgsField;
            }
            set {
                this.RouteArgsField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public SaveStopArgs[] Stops {
            get {
                return this.StopsField;
            }
            set {
                this.StopsField = value;
            }
        }
    }
}

#pragma warning restore 1591
