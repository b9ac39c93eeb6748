/*
 * Carries one Boolean flag, ResultWorkbook, on top of the region-based options it inherits, and
 * exchanges it through data-contract serialization under a fixed contract name and namespace.
 */
using System;
using System.Runtime.Serialization;
using Fenrario.Base.QueryExpressions;
using Fenrario.Base.Spatial;
using Fenrario.Base.Temporal;
using Fenrario.Apex.Client.Common.Foundation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DataContract(Name="BelbemexOneV3EntitySyncJobResultPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [Serializable()]
    public class BelbemexOneV3EntitySyncJobResultPropertyOptions : RegionBasedAggregateRootEntityPropertyOptions
    {
        [DataMember()]
        public Boolean ResultWorkbook
        {
            get { return _ResultWorkbook; }
            set { _ResultWorkbook = value; }
        }
        /// <summary>
        /// OptionalField acts only in binary serialization, which stores fields: a stream without
        /// this field still loads and leaves the flag false.
        /// </summary>
        [OptionalField]
        private Boolean _ResultWorkbook;
    }
}
