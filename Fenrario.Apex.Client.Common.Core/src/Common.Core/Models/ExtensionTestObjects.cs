using Fenrario.Base.Measurement;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    /// <summary>
    /// A test container for unit testing.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "TestContainedObject", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public class TestContainedObject : AggregateRootEntity
    {
        #region Properties

        [DataMember]
        public Int64? CategoryEntityKey { get; set; }
        [DataMember]
        public string CategoryIdentifier { get; set; }
        [DataMember]
        public string Name { get; set; }

        #endregion
    }

    /// <summary>
    /// A test object for unit testing.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "TestObject", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public class TestObject : AggregateRootEntity
    {
        #region Properties

        /// <summary>
        /// The age of this unit test object.
        /// </summary>
        [DataMember]
        public Int32 Age { get; set; }
        /// <summary>
        /// The unique database key of the category
        /// </summary>
        [DataMember]
        public Int64? CategoryEntityKey { get; set; }
        /// <summary>
        /// A collection of child objects
        /// </summary>
        [DataMember]
        public TestChildObject[] Children { get; set; }
        /// <summary>
        /// The name of the contact for this unit testing object
        /// </summary>
        [DataMember]
        public PersonName Contact { get; set; }
        /// <summary>
        /// Contained category.
        /// </summary>
        [DataMember]
        public TestObjectCategory ContainedCategory { get; set; }
        /// <summary>
        /// The contained entity key.
        /// </summary>
        [DataMember]
        public Int64? ContainedEntityKey { get; set; }
        /// <summary>
        /// The contained name.
        /// </summary>
        [DataMember]
        public string ContainedName { get; set; }
        /// <summary>
        /// A date.
        /// </summary>
        [DataMember]
        public string Date { get; set; }
        /// <summary>
        /// A date and time.
        /// </summary>
        [DataMember]
        public DateTime? DateTime { get; set; }
        /// <summary>
        /// A test for distance.
        /// </summary>
        [DataMember]
        public Distance Distance { get; set; }
        /// <summary>
        /// The external unique identifier for this unit test object
        /// </summary>
        [DataMember]
        public string Identifier { get; set; }
        /// <summary>
        /// A byte version of an image
        /// </summary>
        [DataMember]
        public Byte[] Image { get; set; }
        /// <summary>
        /// The Length of this unit test object.
        /// </summary>
        [DataMember]
        public Length Length { get; set; }
        /// <summary>
        /// Display name
        /// </summary>
        [DataMember]
        public string Name { get; set; }
        /// <summary>
        /// A collection of related object identifiers similar to children, but stored in the main table
        /// </summary>
        [DataMember]
        public Int64[] RelatedEntityKeys { get; set; }
        /// <summary>
        /// the speed of this unit test object
        /// </summary>
        [DataMember]
        public Speed Speed { get; set; }
        /// <summary>
        /// A test for the push of the enumerated flag value.
        /// </summary>
        [DataMember]
        public Int16 Test { get; set; }
        /// <summary>
        /// Something simple like weight.
        /// </summary>
        [DataMember]
        public Weight Weight { get; set; }

        #endregion
    }

    /// <summary>
    /// Import test object.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ImportTestChildObject", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public class ImportTestChildObject : DomainEntity
    {
        #region Properties

        [DataMember]
        public Int64? ContainedEntityKey { get; set; }
        [DataMember]
        public DateTime? Date { get; set; }
        [DataMember]
        public string Name { get; set; }

        #endregion
    }

    /// <summary>
    /// Import test object.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ImportTestContainedObject", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public class ImportTestContainedObject : AggregateRootEntity
    {
        #region Properties

        [DataMember]
        public Int64? CategoryEntityKey { get; set; }
        [DataMember]
        public string Identifier { get; set; }
        [DataMember]
        public string Name { get; set; }

        #endregion
    }

    /// <summary>
    /// Import test object.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ImportTestObjectCategory", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public class ImportTestObjectCategory : AggregateRootEntity
    {
        #region Properties

        [DataMember]
        public string Identifier { get; set; }
        [DataMember]
        public string Name { get; set; }

        #endregion
    }

    /// <summary>
    /// Import test object.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ImportTestObject", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public class ImportTestObject : BusinessUnitBasedAggregateRootEntity
    {
        #region Properties

        /// <summary>
        /// The age of this unit test object.
        /// </summary>
        [DataMember]
        public Int32 Age { get; set; }
        /// <summary>
        /// A test for the parsing of a bool.
        /// </summary>
        [DataMember]
        public Boolean BoolMember { get; set; }
        [DataMember]
        public Int64? CategoryEntityKey { get; set; }
        /// <summary>
        /// A test for parsing of a character.
        /// </summary>
        [DataMember]
        public Char? CharMember { get; set; }
        /// <summary>
        /// A collection of child objects
        /// </summary>
        [DataMember]
        public ImportTestChildObject[] Children { get; set; }
        /// <summary>
        /// The name of the contact for this unit testing object
        /// </summary>
        [DataMember]
        public PersonName Contact { get; set; }
        /// <summary>
        /// Gets or sets the weird names.
        /// </summary>
        /// <value>The weird names.</value>
        [DataMember]
        public PersonName Contact2 { get; set; }
        [DataMember]
        public Int64? ContainedEntityKey { get; set; }
        /// <summary>
        /// A test for the parsing of dates.
        /// </summary>
        [DataMember]
        public DateTime? Date { get; set; }
        /// <summary>
        /// A test for the parsing of dates without transport.
        /// </summary>
        [DataMember]
        public string DateMember { get; set; }
        /// <summary>
        /// The text form of the delivery days in the week
        /// </summary>
        [DataMember]
        public string DayOfWeekFlags_DeliveryDays { get; set; }
        /// <summary>
        /// A flag for the delivery days in the week
        /// </summary>
        [DataMember]
        public DayOfWeekFlags DeliveryDays
        {
            get
            {
                DayOfWeekFlags deliveryDays;
                Enum.TryParse<DayOfWeekFlags>(DayOfWeekFlags_DeliveryDays, out deliveryDays);
                return deliveryDays;
            }
            set
            {
                DayOfWeekFlags_DeliveryDays = value.ToString();
            }
        }
        /// <summary>
        /// A test for distance.
        /// </summary>
        [DataMember]
        public Distance Distance { get; set; }
        /// <summary>
        /// The external unique identifier for this unit test object
        /// </summary>
        [DataMember]
        public string Identifier { get; set; }
        /// <summary>
        /// Test records for an client property.
        /// </summary>
        [DataMember]
        public ImportTestChildObject[] Items { get; set; }
        /// <summary>
        /// A test for the parsing of a long.
        /// </summary>
        [DataMember]
        public Int64 LongMember { get; set; }
        /// <summary>
        /// Display name
        /// </summary>
        [DataMember]
        public string Name { get; set; }
        /// <summary>
        /// A test for the push of the enumerated flag value.
        /// </summary>
        [DataMember]
        public Int16 Test { get; set; }
        /// <summary>
        /// A test for the parsing of times.
        /// </summary>
        [DataMember]
        public string TimeOfDayMember { get; set; }
        /// <summary>
        /// A test for the parsing of timespans.
        /// </summary>
        [DataMember]
        public TimeSpan TimeSpanMember { get; set; }
        /// <summary>
        /// The text form of the time zone
        /// </summary>
        [DataMember]
        public string WorldTimeZone_TimeZone { get; set; }
        [DataMember]
        public WorldTimeZone TimeZone
        {
            get
            {
                WorldTimeZone timeZone;
                Enum.TryParse<WorldTimeZone>(WorldTimeZone_TimeZone, out timeZone);
                return timeZone;
            }
            set
            {
                WorldTimeZone_TimeZone = value.ToString();
            }
        }

        #endregion
    }
}
