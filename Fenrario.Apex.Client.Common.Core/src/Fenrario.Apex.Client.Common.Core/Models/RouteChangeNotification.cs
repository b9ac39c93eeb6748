namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="RouteChangeNotification", Namespace="http://fenrario.com/apex/DataContracts/"), Serializable, DebuggerStepThrough]
    public class RouteChangeNotification : Notification
    {
        [OptionalField]
        private ChangedEntity[] LineItemsField;
        [OptionalField]
        private ChangedEntity[] OrdersField;
        [OptionalField]
        private ChangedStop[] StopsField;

        [DataMember]
        public ChangedEntity[] LineItems
        {
            get
            {
                return this.LineItemsField;
            }
            set
            {
                this.LineItemsField = value;
            }
        }

        [DataMember]
        public ChangedEntity[] Orders
        {
            get
            {
                return this.OrdersField;
            }
            set
            {
                this.OrdersField = value;
            }
        }

        [DataMember]
        public ChangedStop[] Stops
        {
            get
            {
                return this.StopsField;
            }
            set
            {
                this.StopsField = value;
            }
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="RouteChangeNotification.ChangedEntity", Namespace="http://fenrario.com/apex/DataContracts/"), DebuggerStepThrough, Serializable]
        public class ChangedEntity : DataTransferObject
        {
            [OptionalField]
            private string ChangeType_ChangeTypeField;
            [OptionalField]
            private long EntityKeyField;

            [DataMember]
            public string ChangeType_ChangeType
            {
                get
                {
                    return this.ChangeType_ChangeTypeField;
                }
                set
                {
                    this.ChangeType_ChangeTypeField = value;
                }
            }

            [DataMember]
            public long EntityKey
            {
                get
                {
                    return this.EntityKeyField;
                }
                set
                {
                    this.EntityKeyField = value;
                }
            }

            [DataMember]
            public RouteChangeNotification.ChangeType ChangeType
            {
                get
                {
                    RouteChangeNotification.ChangeType result;
                    Enum.TryParse<RouteChangeNotification.ChangeType>(this.ChangeType_ChangeType, out result);
                    return result;
                }
                set
                {
                    this.ChangeType_ChangeType = value.ToString();
                }
            }
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), Serializable, DebuggerStepThrough, DataContract(Name="RouteChangeNotification.ChangedStop", Namespace="http://fenrario.com/apex/DataContracts/")]
        public class ChangedStop : DataTransferObject
        {
            [OptionalField]
            private string ChangeType_ChangeTypeField;
            [OptionalField]
            private global::Fenrario.Apex.Client.Common.Core.Models.Stop.Identity StopKeyField;

            [DataMember]
            public string ChangeType_ChangeType
            {
                get
                {
                    return this.ChangeType_ChangeTypeField;
                }
                set
                {
                    this.ChangeType_ChangeTypeField = value;
                }
            }

            [DataMember]
            public global::Fenrario.Apex.Client.Common.Core.Models.Stop.Identity StopKey
            {
                get
                {
                    return this.StopKeyField;
                }
                set
                {
                    this.StopKeyField = value;
                }
            }

            [DataMember]
            public RouteChangeNotification.ChangeType ChangeType
            {
                get
                {
                    RouteChangeNotification.ChangeType result;
                    Enum.TryParse<RouteChangeNotification.ChangeType>(this.ChangeType_ChangeType, out result);
                    return result;
                }
                set
                {
                    this.ChangeType_ChangeType = value.ToString();
                }
            }
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), DataContract(Name="RouteChangeNotification.ChangeType", Namespace="http://fenrario.com/apex/DataContracts/")]
        public enum ChangeType
        {
            [EnumMember]
            Add,
            [EnumMember]
            Change,
            [EnumMember]
            Delete
        }
    }
}
