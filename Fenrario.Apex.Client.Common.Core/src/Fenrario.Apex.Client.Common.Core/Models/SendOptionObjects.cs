namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// Defines the object data contract for SendNoteAction.
    /// </summary>
    [
        Serializable,
        DebuggerStepThrough,
        System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0"),
        DataContract(Name="SendNoteAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts"),
        SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )
    ]
    public class SendNoteAction : MobileDeviceAction
    {

        /// <summary>
        /// the value of MessageArgs for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private SendNoteAction.RouteNoteMessageArgs MessageArgsField;

        /// <summary>
        /// Gets or sets the value for MessageArgs
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public SendNoteAction.RouteNoteMessageArgs MessageArgs
        {
            // MessageArgs is typed as the route-level args but may hold any of the derived args
            // types. The KnownType list on RouteNoteMessageArgs is what lets those derived
            // instances pass through serialization.
            get
            {
                return this.MessageArgsField;
            }
            set
            {

                // Only the same instance is skipped. Null or any other args instance replaces the
                // stored one.
                if (!Object.ReferenceEquals(this.MessageArgsField, value))
                {
                    this.MessageArgsField = value;
                }
            }
        }

        /// <summary>
        /// Defines the object data contract for SendNoteAction.RouteNoteMessageArgs.
        /// </summary>
        [
            Serializable,
            DebuggerStepThrough,
            System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0"),
            DataContract(Name="SendNoteAction.RouteNoteMessageArgs", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts"),
            KnownType(typeof(SendNoteAction.StopNoteMessageArgs)),
            KnownType(typeof(SendNoteAction.OrderNoteMessageArgs)),
            KnownType(typeof(SendNoteAction.LineItemNoteMessageArgs))
        ]
        public class RouteNoteMessageArgs : DataTransferObject
        {

            /// <summary>
            /// the value of Comment for this instance.
            /// </summary>
            [
                global::System.Runtime.Serialization.OptionalField()
            ]
            private string CommentField;

            /// <summary>
            /// the value of DocumentNumber for this instance.
            /// </summary>
            [
                global::System.Runtime.Serialization.OptionalField()
            ]
            private string DocumentNumberField;

            /// <summary>
            /// the value of DocumentType for this instance.
            /// </summary>
            [
                global::System.Runtime.Serialization.OptionalField()
            ]
            private string DocumentTypeField;

            /// <summary>
            /// the value of Image for this instance.
            /// </summary>
            [
                global::System.Runtime.Serialization.OptionalField()
            ]
            private byte[] ImageField;

            /// <summary>
            /// the value of Message for this instance.
            /// </summary>
            [
                global::System.Runtime.Serialization.OptionalField()
            ]
            private string MessageField;

            /// <summary>
            /// the value of Timestamp for this instance.
            /// </summary>
            [
                global::System.Runtime.Serialization.OptionalField()
            ]
            private System.DateTime TimestampField;

            /// <summary>
            /// Gets or sets the value for Comment
            /// </summary>
            [
                DataMember
            ]
            public string Comment
            {
                // Unlike the action types, these nested setters assign without any equality check,
                // so every assignment is stored directly.
                get
                {
                    return this.CommentField;
                }
                set
                {
                    this.CommentField = value;
                }
            }

            /// <summary>
            /// Gets or sets the value for DocumentNumber
            /// </summary>
            [
                DataMember
            ]
            public string DocumentNumber
            {
                // DocumentNumber and DocumentType are independent strings, and nothing here
                // requires one when the other is set.
                get
                {
                    return this.DocumentNumberField;
                }
                set
                {
                    this.DocumentNumberField = value;
                }
            }

            /// <summary>
            /// Gets or sets the value for DocumentType
            /// </summary>
            [
                DataMember
            ]
            public string DocumentType
            {
                get
                {
                    return this.DocumentTypeField;
                }
                set
                {
                    this.DocumentTypeField = value;
                }
            }

            /// <summary>
            /// Gets or sets the value for Image
            /// </summary>
            [
                DataMember
            ]
            public byte[] Image
            {
                // Image is stored by reference without copying, so edits to the array after
                // assignment change what is sent. Null means no image.
                get
                {
                    return this.ImageField;
                }
                set
                {
                    this.ImageField = value;
                }
            }

            /// <summary>
            /// Gets or sets the value for Message
            /// </summary>
            [
                DataMember
            ]
            public string Message
            {
                get
                {
                    return this.MessageField;
                }
                set
                {
                    this.MessageField = value;
                }
            }

            /// <summary>
            /// Gets or sets the value for Timestamp
            /// </summary>
            [
                DataMember
            ]
            public System.DateTime Timestamp
            {
                // Timestamp is a non-nullable DateTime. An unset or omitted value reads as
                // DateTime.MinValue rather than null, and its Kind is kept as assigned.
                get
                {
                    return this.TimestampField;
                }
                set
                {
                    this.TimestampField = value;
                }
            }
        } // End Class

        /// <summary>
        /// Defines the object data contract for SendNoteAction.StopNoteMessageArgs.
        /// </summary>
        [
            Serializable,
            DebuggerStepThrough,
            System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0"),
            DataContract(Name="SendNoteAction.StopNoteMessageArgs", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts"),
            KnownType(typeof(SendNoteAction.OrderNoteMessageArgs)),
            KnownType(typeof(SendNoteAction.LineItemNoteMessageArgs))
        ]
        public class StopNoteMessageArgs : SendNoteAction.RouteNoteMessageArgs
        {

            /// <summary>
            /// the value of StopKey for this instance.
            /// </summary>
            [
                global::System.Runtime.Serialization.OptionalField()
            ]
            private Stop.Identity StopKeyField;

            /// <summary>
            /// Gets or sets the value for StopKey
            /// </summary>
            [
                DataMember
            ]
            public Stop.Identity StopKey
            {
                // Each level of this hierarchy only adds keys: the stop here, then the order, then
                // the line item. Each base must list every type below it as KnownType, as
                // RouteNoteMessageArgs and StopNoteMessageArgs do. That lets a derived instance
                // travel in a base-typed member, and a new level needs adding to each of those
                // lists.
                get
                {
                    return this.StopKeyField;
                }
                set
                {
                    this.StopKeyField = value;
                }
            }
        } // End Class

        /// <summary>
        /// Defines the object data contract for SendNoteAction.OrderNoteMessageArgs.
        /// </summary>
        [
            Serializable,
            DebuggerStepThrough,
            System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0"),
            DataContract(Name="SendNoteAction.OrderNoteMessageArgs", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts"),
            KnownType(typeof(SendNoteAction.LineItemNoteMessageArgs))
        ]
        public class OrderNoteMessageArgs : SendNoteAction.StopNoteMessageArgs
        {

            /// <summary>
            /// the value of OrderEntityKey for this instance.
            /// </summary>
            [
                global::System.Runtime.Serialization.OptionalField()
            ]
            private long OrderEntityKeyField;

            /// <summary>
            /// Gets or sets the value for OrderEntityKey
            /// </summary>
            [
                DataMember
            ]
            public long OrderEntityKey
            {
                // OrderEntityKey is a non-nullable long. 0 is both its default and the value read
                // from a payload that omits it, so it cannot signal "no order" apart from a real
                // key of 0.
                get
                {
                    return this.OrderEntityKeyField;
                }
                set
                {
                    this.OrderEntityKeyField = value;
                }
            }
        } // End Class

        /// <summary>
        /// Defines the object data contract for SendNoteAction.LineItemNoteMessageArgs.
        /// </summary>
        [
            Serializable,
            DebuggerStepThrough,
            System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0"),
            DataContract(Name="SendNoteAction.LineItemNoteMessageArgs", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")
        ]
        public class LineItemNoteMessageArgs : SendNoteAction.OrderNoteMessageArgs
        {

            /// <summary>
            /// the value of LineItemEntityKey for this instance.
            /// </summary>
            [
                global::System.Runtime.Serialization.OptionalField()
            ]
            private long LineItemEntityKeyField;

            /// <summary>
            /// Gets or sets the value for LineItemEntityKey
            /// </summary>
            [
                DataMember
            ]
            public long LineItemEntityKey
            {
                // LineItemEntityKey follows the same rule: 0 when unset or absent. It is meant to
                // be read together with the inherited StopKey and OrderEntityKey.
                get
                {
                    return this.LineItemEntityKeyField;
                }
                set
                {
                    this.LineItemEntityKeyField = value;
                }
            }
        } // End Class
    } // End Class
} // End Namespace
