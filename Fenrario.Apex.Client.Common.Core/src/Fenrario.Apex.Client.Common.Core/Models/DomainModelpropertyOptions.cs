namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;

    /// <summary>
    /// Contains options for properties of Fenrario.Apex.Core.Model.UserGroup
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "UserGroupPropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class UserGroupPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ClientSharedPreferenceEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ClientSharedPreferenceEntityKeysField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ClientSharedPreferenceIdentifierField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PrimaryEnterpriseViewEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PrimaryEnterpriseViewIdentifierField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RoleAssignmentsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UserEntityKeysField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ClientSharedPreferenceEntityKey
        {
            get
            {
                return this.ClientSharedPreferenceEntityKeyField;
            }
            set
            {
                this.ClientSharedPreferenceEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ClientSharedPreferenceEntityKeys
        {
            get
            {
                return this.ClientSharedPreferenceEntityKeysField;
            }
            set
            {
                this.ClientSharedPreferenceEntityKeysField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ClientSharedPreferenceIdentifier
        {
            get
            {
                return this.ClientSharedPreferenceIdentifierField;
            }
            set
            {
                this.ClientSharedPreferenceIdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier
        {
            get
            {
                return this.IdentifierField;
            }
            set
            {
                this.IdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted
        {
            get
            {
                return this.IsDeletedField;
            }
            set
            {
                this.IsDeletedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrimaryEnterpriseViewEntityKey
        {
            get
            {
                return this.PrimaryEnterpriseViewEntityKeyField;
            }
            set
            {
                this.PrimaryEnterpriseViewEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrimaryEnterpriseViewIdentifier
        {
            get
            {
                return this.PrimaryEnterpriseViewIdentifierField;
            }
            set
            {
                this.PrimaryEnterpriseViewIdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RoleAssignments
        {
            get
            {
                return this.RoleAssignmentsField;
            }
            set
            {
                this.RoleAssignmentsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UserEntityKeys
        {
            get
            {
                return this.UserEntityKeysField;
            }
            set
            {
                this.UserEntityKeysField = value;
            }
        }
    }

    /// <summary>
    /// Contains options for properties of Fenrario.Apex.Core.Model.TestObject
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "TestObjectPropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class TestObjectPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AgeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CategoryEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ChildrenField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TestChildObjectPropertyOptions ChildrenOptionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ContactField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ContainedCategoryField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TestObjectCategoryPropertyOptions ContainedCategoryOptionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ContainedEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ContainedNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DateTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DistanceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ImageField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LengthField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RelatedEntityKeysField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SecondChildrenEntityKeysField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TestRelatedObjectPropertyOptions SecondChildrenEntityKeysOptionsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SpeedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TestField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WeightField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Age
        {
            get
            {
                return this.AgeField;
            }
            set
            {
                this.AgeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CategoryEntityKey
        {
            get
            {
                return this.CategoryEntityKeyField;
            }
            set
            {
                this.CategoryEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Children
        {
            get
            {
                return this.ChildrenField;
            }
            set
            {
                this.ChildrenField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public TestChildObjectPropertyOptions ChildrenOptions
        {
            get
            {
                return this.ChildrenOptionsField;
            }
            set
            {
                this.ChildrenOptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Contact
        {
            get
            {
                return this.ContactField;
            }
            set
            {
                this.ContactField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ContainedCategory
        {
            get
            {
                return this.ContainedCategoryField;
            }
            set
            {
                this.ContainedCategoryField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public TestObjectCategoryPropertyOptions ContainedCategoryOptions
        {
            get
            {
                return this.ContainedCategoryOptionsField;
            }
            set
            {
                this.ContainedCategoryOptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ContainedEntityKey
        {
            get
            {
                return this.ContainedEntityKeyField;
            }
            set
            {
                this.ContainedEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ContainedName
        {
            get
            {
                return this.ContainedNameField;
            }
            set
            {
                this.ContainedNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Date
        {
            get
            {
                return this.DateField;
            }
            set
            {
                this.DateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DateTime
        {
            get
            {
                return this.DateTimeField;
            }
            set
            {
                this.DateTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Distance
        {
            get
            {
                return this.DistanceField;
            }
            set
            {
                this.DistanceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier
        {
            get
            {
                return this.IdentifierField;
            }
            set
            {
                this.IdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Image
        {
            get
            {
                return this.ImageField;
            }
            set
            {
                this.ImageField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Length
        {
            get
            {
                return this.LengthField;
            }
            set
            {
                this.LengthField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RelatedEntityKeys
        {
            get
            {
                return this.RelatedEntityKeysField;
            }
            set
            {
                this.RelatedEntityKeysField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SecondChildrenEntityKeys
        {
            get
            {
                return this.SecondChildrenEntityKeysField;
            }
            set
            {
                this.SecondChildrenEntityKeysField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public TestRelatedObjectPropertyOptions SecondChildrenEntityKeysOptions
        {
            get
            {
                return this.SecondChildrenEntityKeysOptionsField;
            }
            set
            {
                this.SecondChildrenEntityKeysOptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Speed
        {
            get
            {
                return this.SpeedField;
            }
            set
            {
                this.SpeedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Test
        {
            get
            {
                return this.TestField;
            }
            set
            {
                this.TestField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Weight
        {
            get
            {
                return this.WeightField;
            }
            set
            {
                this.WeightField = value;
            }
        }
    }

    /// <summary>
    /// Contains options for properties of Fenrario.Apex.Core.Model.NetworkArc
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "NetworkArcPropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class NetworkArcPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.PropertyOptions
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AdvisoryPostedSpeedLimitField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AdvisoryTruckSpeedLimitField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EndLeftAddressNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EndRightAddressNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EndZLevelField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool InstanceIDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsEnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsFrontageRoadField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsLoadableField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsTollRoadField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LeftLocalityField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NetworkArcRenderingCode_RenderingCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NetworkTravelDirection_TravelDirectionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NoThruTrafficField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NominalSpeedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PostedSpeedLimitField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RightLocalityField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShapePointsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StartLeftAddressNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StartRightAddressNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StartZLevelField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StreetsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TravelRulesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TruckSpeedLimitField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WeeklyTravelSpeedsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorldTimeZone_TimeZoneField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AdvisoryPostedSpeedLimit
        {
            get
            {
                return this.AdvisoryPostedSpeedLimitField;
            }
            set
            {
                this.AdvisoryPostedSpeedLimitField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AdvisoryTruckSpeedLimit
        {
            get
            {
                return this.AdvisoryTruckSpeedLimitField;
            }
            set
            {
                this.AdvisoryTruckSpeedLimitField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EndLeftAddressNumber
        {
            get
            {
                return this.EndLeftAddressNumberField;
            }
            set
            {
                this.EndLeftAddressNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EndRightAddressNumber
        {
            get
            {
                return this.EndRightAddressNumberField;
            }
            set
            {
                this.EndRightAddressNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EndZLevel
        {
            get
            {
                return this.EndZLevelField;
            }
            set
            {
                this.EndZLevelField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InstanceID
        {
            get
            {
                return this.InstanceIDField;
            }
            set
            {
                this.InstanceIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEnabled
        {
            get
            {
                return this.IsEnabledField;
            }
            set
            {
                this.IsEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFrontageRoad
        {
            get
            {
                return this.IsFrontageRoadField;
            }
            set
            {
                this.IsFrontageRoadField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLoadable
        {
            get
            {
                return this.IsLoadableField;
            }
            set
            {
                this.IsLoadableField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTollRoad
        {
            get
            {
                return this.IsTollRoadField;
            }
            set
            {
                this.IsTollRoadField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LeftLocality
        {
            get
            {
                return this.LeftLocalityField;
            }
            set
            {
                this.LeftLocalityField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NetworkArcRenderingCode_RenderingCode
        {
            get
            {
                return this.NetworkArcRenderingCode_RenderingCodeField;
            }
            set
            {
                this.NetworkArcRenderingCode_RenderingCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NetworkTravelDirection_TravelDirection
        {
            get
            {
                return this.NetworkTravelDirection_TravelDirectionField;
            }
            set
            {
                this.NetworkTravelDirection_TravelDirectionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NoThruTraffic
        {
            get
            {
                return this.NoThruTrafficField;
            }
            set
            {
                this.NoThruTrafficField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NominalSpeed
        {
            get
            {
                return this.NominalSpeedField;
            }
            set
            {
                this.NominalSpeedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PostedSpeedLimit
        {
            get
            {
                return this.PostedSpeedLimitField;
            }
            set
            {
                this.PostedSpeedLimitField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RightLocality
        {
            get
            {
                return this.RightLocalityField;
            }
            set
            {
                this.RightLocalityField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShapePoints
        {
            get
            {
                return this.ShapePointsField;
            }
            set
            {
                this.ShapePointsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartLeftAddressNumber
        {
            get
            {
                return this.StartLeftAddressNumberField;
            }
            set
            {
                this.StartLeftAddressNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartRightAddressNumber
        {
            get
            {
                return this.StartRightAddressNumberField;
            }
            set
            {
                this.StartRightAddressNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartZLevel
        {
            get
            {
                return this.StartZLevelField;
            }
            set
            {
                this.StartZLevelField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Streets
        {
            get
            {
                return this.StreetsField;
            }
            set
            {
                this.StreetsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TravelRules
        {
            get
            {
                return this.TravelRulesField;
            }
            set
            {
                this.TravelRulesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TruckSpeedLimit
        {
            get
            {
                return this.TruckSpeedLimitField;
            }
            set
            {
                this.TruckSpeedLimitField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WeeklyTravelSpeeds
        {
            get
            {
                return this.WeeklyTravelSpeedsField;
            }
            set
            {
                this.WeeklyTravelSpeedsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorldTimeZone_TimeZone
        {
            get
            {
                return this.WorldTimeZone_TimeZoneField;
            }
            set
            {
                this.WorldTimeZone_TimeZoneField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RenderingCode
        {
            get { return this.NetworkArcRenderingCode_RenderingCode; }
            set { this.NetworkArcRenderingCode_RenderingCode = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TravelDirection
        {
            get { return this.NetworkTravelDirection_TravelDirection; }
            set { this.NetworkTravelDirection_TravelDirection = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TimeZone
        {
            get { return this.WorldTimeZone_TimeZone; }
            set { this.WorldTimeZone_TimeZone = value; }
        }

        /// <summary>
        /// The NetworkArcPropertyOptions is used specifically to return properties
        /// of NetworkArcs that are needed to do visual gps creation. Internal only.
        /// NOT SERIALIZABLE, NEVER SEND OVER THE WIRE.
        /// </summary>
        public static NetworkArcPropertyOptions VisualPropertyOptions = new NetworkArcPropertyOptions()
        {
            EndZLevel = true,
            IsEnabled = true,
            RenderingCode = true,
            ShapePoints = true,
            StartZLevel = true,
            Streets = true,
            TravelDirection = true,
            TravelRules = true
        };
    }

    /// <summary>
    /// Contains options for properties of Fenrario.Apex.Core.Model.CorrespondenceSenderStatus
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "CorrespondenceSenderStatusPropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class CorrespondenceSenderStatusPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.PropertyOptions
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BusinessUnitEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DisplayNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsTrashField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UserEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorkerEntityKeyField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BusinessUnitEntityKey
        {
            get
            {
                return this.BusinessUnitEntityKeyField;
            }
            set
            {
                this.BusinessUnitEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DisplayName
        {
            get
            {
                return this.DisplayNameField;
            }
            set
            {
                this.DisplayNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted
        {
            get
            {
                return this.IsDeletedField;
            }
            set
            {
                this.IsDeletedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTrash
        {
            get
            {
                return this.IsTrashField;
            }
            set
            {
                this.IsTrashField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UserEntityKey
        {
            get
            {
                return this.UserEntityKeyField;
            }
            set
            {
                this.UserEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerEntityKey
        {
            get
            {
                return this.WorkerEntityKeyField;
            }
            set
            {
                this.WorkerEntityKeyField = value;
            }
        }
    }

    /// <summary>
    /// Contains options for properties of Fenrario.Apex.Core.Model.NetworkEditOperation
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "NetworkEditOperationPropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class NetworkEditOperationPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.PropertyOptions
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CommentField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DetailsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EditActionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EditRecordsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EditorIDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsCommunityProvidedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ItemTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StatusField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TimeOfOperationField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Comment
        {
            get
            {
                return this.CommentField;
            }
            set
            {
                this.CommentField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Details
        {
            get
            {
                return this.DetailsField;
            }
            set
            {
                this.DetailsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EditAction
        {
            get
            {
                return this.EditActionField;
            }
            set
            {
                this.EditActionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EditRecords
        {
            get
            {
                return this.EditRecordsField;
            }
            set
            {
                this.EditRecordsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EditorID
        {
            get
            {
                return this.EditorIDField;
            }
            set
            {
                this.EditorIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier
        {
            get
            {
                return this.IdentifierField;
            }
            set
            {
                this.IdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCommunityProvided
        {
            get
            {
                return this.IsCommunityProvidedField;
            }
            set
            {
                this.IsCommunityProvidedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ItemType
        {
            get
            {
                return this.ItemTypeField;
            }
            set
            {
                this.ItemTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Status
        {
            get
            {
                return this.StatusField;
            }
            set
            {
                this.StatusField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TimeOfOperation
        {
            get
            {
                return this.TimeOfOperationField;
            }
            set
            {
                this.TimeOfOperationField = value;
            }
        }
    }
}
