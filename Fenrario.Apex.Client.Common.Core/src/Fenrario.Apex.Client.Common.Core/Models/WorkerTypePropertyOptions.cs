namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Runtime.Serialization;

    /// <summary>
    /// <para>
    /// Class that indicates whether properties of worker type should be loaded.
    /// </para>
    /// </summary>
    [DataContract(Name = @"WorkerTypePropertyOptions", Namespace = @"http://contracts.example/apex/DataContracts/")]
    public class WorkerTypePropertyOptions : VisibleInMultipleRegionsAggregateRootEntityPropertyOptions
    {
        #region Primitive properties

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property AllowLaunchOMMInRNM should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool AllowLaunchOMMInRNM { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property DSDRole should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool DSDRole { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property Description should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool Description { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property Identifier should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool Identifier { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property IsDeleted should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool IsDeleted { get; set; }

        #endregion
    }
}
