/*
 * Holds four Boolean flags named after cell-set properties and exchanges them through
 * data-contract serialization. Each flag is backed by its own private field and defaults to false.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Fenrario.Base.QueryExpressions;
using Fenrario.Base.Spatial;
using Fenrario.Base.Temporal;
using Fenrario.Apex.Client.Common.Foundation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// There are no alias or nested options members here, so each serialized member maps to exactly
    /// one field and a round trip cannot overwrite one flag with another.
    /// </summary>
    [DataContract(Name="CellSetPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    public class CellSetPropertyOptions : RegionBasedAggregateRootEntityPropertyOptions
    {
        [DataMember()]
        public Boolean CellEntityKeys
        {
            get { return _CellEntityKeys; }
            set { _CellEntityKeys = value; }
        }
        [OptionalField]
        private Boolean _CellEntityKeys;
        [DataMember()]
        public Boolean Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        [OptionalField]
        private Boolean _Description;
        [DataMember()]
        public Boolean Identifier
        {
            get { return _Identifier; }
            set { _Identifier = value; }
        }
        [OptionalField]
        private Boolean _Identifier;
        [DataMember()]
        public Boolean IsDeleted
        {
            get { return _IsDeleted; }
            set { _IsDeleted = value; }
        }
        [OptionalField]
        private Boolean _IsDeleted;
    }
}
